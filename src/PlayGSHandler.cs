using UnityEngine;
using Prime31;
/// <summary>
/// The game's Google Play Games handler. The achievement and leaderboard ids are set in the scene.
/// </summary>
public class PlayGSHandler : MonoBehaviour {
	public static PlayGSHandler Instance;
	public string[] AchievementIDs;
	public string LeaderboardID;

	void Awake(){
		Instance = this;
	}

	public void AuthenticatePlayer(){
		PlayGameServices.authenticate();
	}

	/// <summary>
	/// Signs out when signed in, and in when not.
	/// </summary>
	public void SignInOut(){
		if(PlayGameServices.isSignedIn()){
			PlayGameServices.signOut();
		}else{
			PlayGameServices.authenticate();
		}
	}

	public void ShowAchievements(){
		PlayGameServices.showAchievements();
	}

	public void ShowLeaderBoard(){
		PlayGameServices.showLeaderboard(LeaderboardID);
	}

	public void UnlockAchievement(string id){
		PlayGameServices.unlockAchievement(id);
	}

	public void SubmitScore(long score){
		PlayGameServices.submitScore(LeaderboardID,score);
	}
}
