using UnityEngine;
/// <summary>
/// The first scene. On the first launch it writes the saved values that the other scripts test for;
/// on every launch it counts the app open, then opens the menu through the Loading scene.
/// </summary>
public class startapp : MonoBehaviour {
	/// <summary>
	/// The scene that Loading opens next.
	/// </summary>
	public static string LoadLevel;
	/// <summary>
	/// Set by Menu, so the level-complete panel knows the game came from the menu.
	/// </summary>
	public static bool frommenuscene;

	void Start () {
		if(!PlayerPrefs.HasKey(GameEnum.Soundon)){
			PlayerPrefs.SetString(GameEnum.Soundon,"true");
			PlayerPrefs.SetString(GameEnum.FBShare,"false");
			PlayerPrefs.SetString(GameEnum.Youtube,"false");
			PlayerPrefs.SetString(GameEnum.Googlepluse,"false");
			PlayerPrefs.SetString(GameEnum.GDown,"false");
			PlayerPrefs.SetString(GameEnum.Rateme,"false");
			PlayerPrefs.SetString(GameEnum.Unlockallcars,"false");
			PlayerPrefs.SetString(GameEnum.googlesigninpop,"false");
			// The first car is owned; Unlockcar2 to Unlockcar10 are for sale.
			PlayerPrefs.SetString("Unlockcar1","true");
			for(int i=2;i<=10;i++){
				PlayerPrefs.SetString("Unlockcar"+i,"false");
			}
			PlayerPrefs.SetInt(GameEnum.DailyBonus,1);
			PlayerPrefs.SetInt(GameEnum.levelnumber,1);
			PlayerPrefs.SetInt(GameEnum.offercounts,1);
		}
		PlayerPrefs.SetInt(GameEnum.appopencount,PlayerPrefs.GetInt(GameEnum.appopencount)+1);
		LoadLevel ="Menu";
		Application.LoadLevel("Loading");
	}
}
