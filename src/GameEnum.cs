/// <summary>
/// Names of the saved keys that the scripts read and write through PlayerPrefs.
/// </summary>
public class GameEnum {
	/// <summary>
	/// startapp tests only this key to spot a first launch; when it is missing, Start writes all
	/// the first-launch defaults over whatever those keys held.
	/// </summary>
	public const string Soundon = "Soundon";
	public const string Quality = "Quality";
	public const string TotalCoins = "TotalCoins";
	public const string TotalAllCoins = "TotalAllCoins";
	public const string FBShare = "FBShare";
	public const string Youtube = "Youtube";
	public const string Googlepluse = "Googlepluse";
	public const string GDown = "GDown";
	public const string DailyBonus = "DailyBonus";
	public const string offercounts = "offercounts";
	public const string menucount = "menucount";
	/// <summary>
	/// startapp adds one on each launch; GetInt gives 0 for a missing or unparsable value, so the
	/// first launch stores 1.
	/// </summary>
	public const string appopencount = "appopencount";
	public const string Rateme = "Rateme";
	public const string Unlockallcars = "Unlockallcars";
	public const string googlesigninpop = "googlesigninpop";
	public const string tutorialmode = "tutorialmode";
	public const string TopSpeed = "TopSpeed";
	/// <summary>
	/// startapp sets this to 1 on the first launch.
	/// </summary>
	public const string levelnumber = "levelnumber";
}
