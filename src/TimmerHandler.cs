using System;
using System.Globalization;
using UnityEngine;
/// <summary>
/// The daily bonus countdown. SetToTimeCounter saves the moment, 24 hours from now, at which the
/// next daily bonus may be claimed. While that moment is ahead textMesh shows the time left; once it
/// has passed "dayover" is set to 1 and the text is cleared.
/// </summary>
public class TimmerHandler : MonoBehaviour {
	public static TimmerHandler Instance;
	public TextMesh textMesh;

	void Awake(){
		Instance = this;
	}

	public void SetToTimeCounter(){
		PlayerPrefs.SetString("nextdailybonus",DateTime.UtcNow.AddHours(24).ToString("o",CultureInfo.InvariantCulture));
	}

	void Update () {
		DateTime next;
		if(!DateTime.TryParse(PlayerPrefs.GetString("nextdailybonus"),CultureInfo.InvariantCulture,DateTimeStyles.RoundtripKind,out next)){
			return;
		}
		TimeSpan left = next.ToUniversalTime()-DateTime.UtcNow;
		if(left > TimeSpan.Zero){
			textMesh.text = left.ToString(@"hh\:mm\:ss");
		}else{
			textMesh.text = "";
			if(PlayerPrefs.GetInt("dayover") != 1){
				PlayerPrefs.SetInt("dayover",1);
			}
		}
	}
}
