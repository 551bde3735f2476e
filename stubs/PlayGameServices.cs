// Stand-in for the Google Play Games plug-in (namespace Prime31, PlayGameServices). Sign-in is a
// service and is not rebuilt: this keeps the signed-in state in memory and prints what it is asked.
using System;

namespace Prime31
{
	public static class PlayGameServices
	{
		static bool signedIn;

		public static bool isSignedIn()
		{
			return signedIn;
		}

		public static void authenticate()
		{
			signedIn = true;
			Console.WriteLine("Play Games: signed in");
		}

		public static void signOut()
		{
			signedIn = false;
			Console.WriteLine("Play Games: signed out");
		}

		public static void showAchievements()
		{
			Console.WriteLine("Play Games: show achievements");
		}

		public static void showLeaderboard(string leaderboardId)
		{
			Console.WriteLine("Play Games: show leaderboard " + leaderboardId);
		}

		public static void unlockAchievement(string achievementId)
		{
			Console.WriteLine("Play Games: unlock achievement " + achievementId);
		}

		public static void submitScore(string leaderboardId, long score)
		{
			Console.WriteLine("Play Games: submit score " + score + " to " + leaderboardId);
		}
	}
}
