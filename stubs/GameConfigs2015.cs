// Stand-in for the phone's share sheet (GameConfigs2015.share): it prints that sharing was asked for.
using System;

public static class GameConfigs2015
{
	public static void share()
	{
		Console.WriteLine("Share: share sheet opened");
	}
}
