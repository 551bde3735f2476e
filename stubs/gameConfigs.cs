// Stand-in for the ad network's configuration (gameConfigs). The ad service is not rebuilt:
// runActions prints the page it was asked for, and menuAdClickLink is a placeholder for the
// promoted game's address that the service would hand over.
using System;

public class gameConfigs
{
	public static gameConfigs mee = new gameConfigs();
	public const string MENU_page = "MENU_page";
	public const string LEVELFAIL_page = "LEVELFAIL_page";
	public const string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";
	public static string menuAdClickLink = "https://example.com/promoted-game";

	public void runActions(string page, int value)
	{
		Console.WriteLine("Ads: actions for " + page);
	}
}
