/*
 * Runs the results popup shown when a parking level ends, whether it was completed or failed.
 * Start plays staggered scale-in animations, fades two backdrops and picks how many star images to
 * show. It fills the stat and coin labels from Parking.mee, crash.crashcount and the saved top
 * speed, then adds the earned coins to two saved totals. When startapp.frommenuscene is set, it
 * also grants achievement bonuses before the coins are added and submits the running total
 * afterwards. The button handlers clear Parking's result flags and route to the Menu or CityGame
 * scene through the Loading scene, naming the target in startapp.LoadLevel.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
public class Levelcomplete: MonoBehaviour {
	/// <summary>
	/// Static handle to the latest instance, assigned in Start; it stays null until Start has run.
	/// </summary>
	public static Levelcomplete mee;

	public Canvas Lvlcomplete;
	public Canvas Blackscreen;

	public GameObject Blackbg,Welldone,lvlbg;
	public GameObject Home,Moregames,Nextlevel,share,Replay;
	public GameObject Fblove,Shareandearn;
	public GameObject star1,star2,star3;

	/// <summary>
	/// Fade components fetched from Blackbg and lvlbg in Start; both are null before then.
	/// </summary>
	private AlphaScript blkbgs,lvlblkbg;
	public Text ScoreLabel,LevelLabel,HPLabel,TRLabel,SDLabel,RPLabel,HPCoinlabel,TRCoinlabel,SDCoinlabel,RPCoinlabel,TotalCoinlabel;

	/// <summary>
	/// totalcoins first holds this level's earnings after parsing, then the new balance;
	/// TotalAllCoins is the running total that is also submitted as the leaderboard score.
	/// </summary>
	private int totalcoins,TotalAllCoins;

	/// <summary>
	/// Both are reset to false on each Start; NextLvl and GoToHome set one to true just before
	/// leaving, so a later scene can tell how it was reached.
	/// </summary>
	public static bool fromlvlfail,fromgame;

	void Start(){
		if(PlusButtonsAPIExample.mee != null){
			PlusButtonsAPIExample.mee.ShoweButtons();
		}
		
		// Achievements run before this level's coins are added, so their coin-range checks see the
		// balance without this level's earnings.
		if(startapp.frommenuscene == true){
			UnlockAchivement ();
		} 

		Lvlcomplete.enabled = true ;
		fromgame = false;
		fromlvlfail = false;
		print(PlayerPrefs.GetInt(GameEnum.TotalCoins));
		mee=this;
		blkbgs = Blackbg.GetComponent<AlphaScript>();
		lvlblkbg = lvlbg.GetComponent<AlphaScript>();

		// ScaleFrom grows each element from zero to its current scale; the rising delays make the
		// elements appear one after another, and each coin label uses the same delay as its stat
		// label.
		iTween.ScaleFrom(Welldone.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(lvlblkbg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .2f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(Fblove.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .5f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(Shareandearn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .5f, "easytype", iTween.EaseType.easeOutExpo));

		iTween.ScaleFrom(ScoreLabel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .3f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(LevelLabel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .3f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(HPLabel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .4f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(TRLabel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .5f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(SDLabel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .6f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(RPLabel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .7f, "easytype", iTween.EaseType.easeOutExpo));

		iTween.ScaleFrom(HPCoinlabel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .4f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(TRCoinlabel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .5f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(SDCoinlabel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .6f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(RPCoinlabel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", .7f, "easytype", iTween.EaseType.easeOutExpo));

		iTween.ScaleFrom(TotalCoinlabel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.7f,"delay", .8f, "easytype", iTween.EaseType.easeOutExpo));

		iTween.ScaleFrom(Nextlevel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.9f,"delay", 1f, "easytype", iTween.EaseType.easeOutExpo));
		if(startapp.frommenuscene == true){
			iTween.ScaleFrom(Home.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.7f,"delay", .9f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Moregames.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.7f,"delay", .9f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(share.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.7f,"delay", .9f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Replay.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.7f,"delay", .9f, "easytype", iTween.EaseType.easeOutExpo));
		}else{
			// Outside the menu flow these four buttons shrink to zero almost at once, which hides
			// them while leaving them active.
			iTween.ScaleTo(Home.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.01f,"delay", .01f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleTo(Moregames.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.01f,"delay", .01f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleTo(share.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.01f,"delay", .01f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleTo(Replay.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.01f,"delay", .01f, "easytype", iTween.EaseType.easeOutExpo));
		}
		
		// The star count equals crashcount: 3 shows all three stars, 2 hides star3, 1 shows only
		// star1, and 0 or a time-out retry hides them all. Any other value leaves the stars as
		// they are in the scene, with no animation.
		if(crash.crashcount==3){
			iTween.ScaleFrom(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.7f,"delay", .6f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(star3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.7f,"delay", .7f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(star2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.7f,"delay", .8f, "easytype", iTween.EaseType.easeOutExpo));
		}
		if(crash.crashcount==2){
			iTween.ScaleFrom(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.7f,"delay", .6f, "easytype", iTween.EaseType.easeOutExpo));
			star3.SetActive(false);
			iTween.ScaleFrom(star2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.7f,"delay", .7f, "easytype", iTween.EaseType.easeOutExpo));
		}
		if(crash.crashcount==1){
			iTween.ScaleFrom(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.7f,"delay", .6f, "easytype", iTween.EaseType.easeOutExpo));
			star2.SetActive(false);
			star3.SetActive(false);
		}
		// This check runs last, so a time-out retry hides the stars even after an earlier branch
		// has animated them.
		if(crash.crashcount==0f || Parking.mee.timeretrylvl==true){
			star1.SetActive(false);
			star2.SetActive(false);
			star3.SetActive(false);
		}

		blkbgs.AlphaValue = 0.95f;
     	blkbgs.Alphatime = 0.4f;
		blkbgs.AlphFade();

		lvlblkbg.AlphaValue = 1f;
		lvlblkbg.Alphatime = 0.4f;
		lvlblkbg.AlphFade();

		// Top speed is rounded to a whole number before it is displayed and before the coin math
		// below.
		HPLabel.text =(Mathf.Round(PlayerPrefs.GetFloat(GameEnum.TopSpeed))).ToString();
		TRLabel.text =Parking.mee.Countdowntime.ToString();
		SDLabel.text =crash.crashcount.ToString();
		RPLabel.text =  Parking.mee.ReverseParking.ToString();

		HPCoinlabel.text =((Mathf.Round(PlayerPrefs.GetFloat(GameEnum.TopSpeed))*10)).ToString();
		TRCoinlabel.text =((Parking.mee.Countdowntime*10)).ToString();
		SDCoinlabel.text =((crash.crashcount*50)).ToString();
		// The total is (rounded top speed + Countdowntime) * 10 + crashcount * 50. For example,
		// 12.4, 20 and 2 give (12 + 20) * 10 + 100 = 420. RPLabel's value is shown but earns no
		// coins.
		TotalCoinlabel.text =((Mathf.Round(PlayerPrefs.GetFloat(GameEnum.TopSpeed))+Parking.mee.Countdowntime)*10+crash.crashcount*50).ToString();
		// The sum is read back from the label text; if that text is not a whole number, TryParse
		// fails, totalcoins becomes 0 and the totals below gain nothing.
		int.TryParse(TotalCoinlabel.text,out totalcoins);
		TotalAllCoins = PlayerPrefs.GetInt(GameEnum.TotalAllCoins)+ totalcoins;
		PlayerPrefs.SetInt(GameEnum.TotalAllCoins, TotalAllCoins);

		// TotalCoins gets the same amount; unlike TotalAllCoins, it also receives the achievement
		// bonuses.
		totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins)+ totalcoins;
		PlayerPrefs.SetInt(GameEnum.TotalCoins, totalcoins);

		// This must follow the update above so that the submitted score includes this level's
		// coins.
		if(startapp.frommenuscene == true){
			Loadleaderboard();
		}


		// Completion and failure are handled by separate checks; if both flags were set, both
		// sounds and both delayed calls would run, and the failure branch's label would overwrite
		// this one.
		if(Parking.mee.nextlvl ==true){
			// Invoke finds the method by its name as a string, so renaming lvlcomadd or lvlfailad
			// stops the delayed call without any compile error.
			Invoke("lvlcomadd",1.3f);
			Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.Popupaudio,0.7f);
			Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.LvlCompleteaudio,0.7f);
			Citylevels.mee.audioSource.volume = 0.5f;
			// After level 1 the label shows 1 and the saved level number moves to 2, which NextLvl
			// reads to send the player back to the Menu.
			if(PlayerPrefs.GetInt(GameEnum.levelnumber)==1){
				LevelLabel.text = PlayerPrefs.GetInt(GameEnum.levelnumber).ToString();
				PlayerPrefs.SetInt(GameEnum.levelnumber,2);
			}else{
				// Otherwise the label shows one less than Menu.mee.currentlevel.
				LevelLabel.text =(Menu.mee.currentlevel-1).ToString();
			}
		}
		if(Parking.mee.crashretrylvl==true || Parking.mee.timeretrylvl==true ){
			Invoke("lvlfailad",1.3f);
			Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.Popupaudio,0.7f);
			Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.LvlFailaudio,0.7f);
			Citylevels.mee.audioSource.volume = 0.5f;
			// On a retry the label shows the saved level number when that number is 1 or when
			// outside the menu flow; otherwise it shows currentlevel itself.
			if(PlayerPrefs.GetInt(GameEnum.levelnumber)==1 || startapp.frommenuscene == false){
				LevelLabel.text = PlayerPrefs.GetInt(GameEnum.levelnumber).ToString();
			}else{
				LevelLabel.text =Menu.mee.currentlevel.ToString();
			}
		}


	}


	void Update () {


			

	}
	void lvlfailad(){
		gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page,-1);
	}
	void lvlcomadd(){
		gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page,-1);
	}
	#region AdmobInterstitial_Events
	public void MoreGames(){
		// Range with int bounds excludes the upper bound, so i is 0, 1 or 2, and the first page
		// opens two times in three.
		int i = UnityEngine.Random.Range(0,3);
		if(i<=1){
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Studio%20One&hl=en");
		}else{
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Studio%20Two&hl=en");
		}
	}
	
	/// <summary>
	/// Handles both outcomes: a completion clears nextlvl and moves on, while a retry returns to
	/// the Menu with fromlvlfail set.
	/// </summary>
	public void NextLvl(){
		if(Parking.mee.nextlvl ==true){
			Parking.mee.nextlvl =false;
			// A saved level number of 2 sends the player to the Menu through Loading with fromgame
			// set; any other value reloads CityGame.
			if(PlayerPrefs.GetInt(GameEnum.levelnumber)==2){
				fromgame =true;
				startapp.LoadLevel ="Menu";
				Application.LoadLevel ("Loading");
			}else{
				Menu.mee.Stagepopup = true;
				Application.LoadLevel ("CityGame");
				startapp.LoadLevel ="CityGame";
				// A currentlevel of 16 is set back to 15 and saved as the level number.
				if(Menu.mee.currentlevel ==16){
					Menu.mee.currentlevel =15;
					PlayerPrefs.SetInt(GameEnum.levelnumber,Menu.mee.currentlevel);
				}
			}

		}
		// Only crashretrylvl is cleared here; timeretrylvl keeps its value.
		if(Parking.mee.crashretrylvl==true ||Parking.mee.timeretrylvl==true){
			Parking.mee.crashretrylvl = false;
			fromlvlfail =true;
			startapp.LoadLevel ="Menu";
			Application.LoadLevel ("Loading");
		}
	}
	public void GoToHome(){
		Parking.mee.crashretrylvl = false;
		fromgame =true;
		startapp.LoadLevel ="Menu";
		Application.LoadLevel ("Loading");
	}
	/// <summary>
	/// On a retry currentlevel is kept; after a completion it is reduced by one. CityGame is then
	/// loaded through the Loading scene.
	/// </summary>
	public void Resetgame(){
		Parking.mee.nextlvl =false;
		if(Parking.mee.crashretrylvl==true || Parking.mee.timeretrylvl==true ){
			Menu.mee.currentlevel = Menu.mee.currentlevel;
		}else{
			Menu.mee.currentlevel = (Menu.mee.currentlevel-1);
		}
		Application.LoadLevel ("Loading");
		startapp.LoadLevel ="CityGame";
	}
	
	public void ShareLink()
	{
		GameConfigs2015.share ();
	}

	#endregion


	/// <summary>
	/// Every unlock needs PlayGSHandler.Instance and adds a coin bonus to TotalCoins once: the
	/// achievement id is then saved as a key set to 1. The coin-range checks read the saved balance
	/// as raised by earlier bonuses in this call, so their order matters. For example, a balance of
	/// 4600 plus the level-3 bonus of 500 gives 5100, which passes the 5000–8000 check.
	/// </summary>
	void UnlockAchivement(){
		// Starts from the saved balance, so the range checks still have a value when no bonus is
		// granted before them.
		totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins);
		if(Menu.mee.currentlevel ==3){
			if(PlayGSHandler.Instance != null && PlayerPrefs.GetInt(PlayGSHandler.Instance.AchievementIDs[0])==0){
				PlayGSHandler.Instance.UnlockAchievement(PlayGSHandler.Instance.AchievementIDs[0]);
				PlayerPrefs.SetInt(PlayGSHandler.Instance.AchievementIDs[0],1);
				totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins)+ 500;
				PlayerPrefs.SetInt(GameEnum.TotalCoins, totalcoins);
			}
		}
		// The ranges include both ends; a balance already above 8000 skips this achievement.
		if(totalcoins >=5000 && totalcoins <=8000){
			if(PlayGSHandler.Instance != null && PlayerPrefs.GetInt(PlayGSHandler.Instance.AchievementIDs[1])==0){
				PlayGSHandler.Instance.UnlockAchievement(PlayGSHandler.Instance.AchievementIDs[1]);
				PlayerPrefs.SetInt(PlayGSHandler.Instance.AchievementIDs[1],1);
				totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins)+ 500;
				PlayerPrefs.SetInt(GameEnum.TotalCoins, totalcoins);
			}
		}
		if(Menu.mee.currentlevel ==5){
			if(PlayGSHandler.Instance != null && PlayerPrefs.GetInt(PlayGSHandler.Instance.AchievementIDs[2])==0){
					PlayGSHandler.Instance.UnlockAchievement(PlayGSHandler.Instance.AchievementIDs[2]);
					PlayerPrefs.SetInt(PlayGSHandler.Instance.AchievementIDs[2],1);
					totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins)+ 1000;
					PlayerPrefs.SetInt(GameEnum.TotalCoins, totalcoins);
			}
		}
		// Top-speed thresholds ignore the balance. If none of these achievements was unlocked yet,
		// a saved top speed of 52 passes all three and adds 1000 + 2500 + 5000 = 8500 in one call.
		if(PlayerPrefs.GetFloat( GameEnum.TopSpeed)>= 15){
			if(PlayGSHandler.Instance != null && PlayerPrefs.GetInt(PlayGSHandler.Instance.AchievementIDs[3])==0){
					PlayGSHandler.Instance.UnlockAchievement(PlayGSHandler.Instance.AchievementIDs[3]);
					PlayerPrefs.SetInt(PlayGSHandler.Instance.AchievementIDs[3],1);
					totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins)+ 1000;
					PlayerPrefs.SetInt(GameEnum.TotalCoins, totalcoins);
			}
		}
		if(totalcoins >=10000 && totalcoins <=15000){
			if(PlayGSHandler.Instance != null && PlayerPrefs.GetInt(PlayGSHandler.Instance.AchievementIDs[4])==0){
					PlayGSHandler.Instance.UnlockAchievement(PlayGSHandler.Instance.AchievementIDs[4]);
					PlayerPrefs.SetInt(PlayGSHandler.Instance.AchievementIDs[4],1);
					totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins)+ 1500;
					PlayerPrefs.SetInt(GameEnum.TotalCoins, totalcoins);
			}
		}
		if(Menu.mee.currentlevel ==10){
			if(PlayGSHandler.Instance != null && PlayerPrefs.GetInt(PlayGSHandler.Instance.AchievementIDs[5])==0){
					PlayGSHandler.Instance.UnlockAchievement(PlayGSHandler.Instance.AchievementIDs[5]);
					PlayerPrefs.SetInt(PlayGSHandler.Instance.AchievementIDs[5],1);
					totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins)+ 2000;
					PlayerPrefs.SetInt(GameEnum.TotalCoins, totalcoins);
			}
		}
		if(PlayerPrefs.GetFloat( GameEnum.TopSpeed)>= 30){
			if(PlayGSHandler.Instance != null && PlayerPrefs.GetInt(PlayGSHandler.Instance.AchievementIDs[6])==0){
				PlayGSHandler.Instance.UnlockAchievement(PlayGSHandler.Instance.AchievementIDs[6]);
				PlayerPrefs.SetInt(PlayGSHandler.Instance.AchievementIDs[6],1);
				totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins)+ 2500;
				PlayerPrefs.SetInt(GameEnum.TotalCoins, totalcoins);
			
			}
		}
		if(Menu.mee.currentlevel ==14){
			if(PlayGSHandler.Instance != null && PlayerPrefs.GetInt(PlayGSHandler.Instance.AchievementIDs[7])==0){
				PlayGSHandler.Instance.UnlockAchievement(PlayGSHandler.Instance.AchievementIDs[7]);
				PlayerPrefs.SetInt(PlayGSHandler.Instance.AchievementIDs[7],1);
				totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins)+ 3000;
				PlayerPrefs.SetInt(GameEnum.TotalCoins, totalcoins);
			}
		}
		// Bonuses granted above, such as the 2500 for a top speed of 30, count toward this range.
		if(totalcoins >=100000 && totalcoins <=110000){
			if(PlayGSHandler.Instance != null && PlayerPrefs.GetInt(PlayGSHandler.Instance.AchievementIDs[8])==0){
				PlayGSHandler.Instance.UnlockAchievement(PlayGSHandler.Instance.AchievementIDs[8]);
				PlayerPrefs.SetInt(PlayGSHandler.Instance.AchievementIDs[8],1);
				totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins)+ 5000;
				PlayerPrefs.SetInt(GameEnum.TotalCoins, totalcoins);
			}
		}
		if(PlayerPrefs.GetFloat( GameEnum.TopSpeed)>= 50){
			if(PlayGSHandler.Instance != null && PlayerPrefs.GetInt(PlayGSHandler.Instance.AchievementIDs[9])==0){
				PlayGSHandler.Instance.UnlockAchievement(PlayGSHandler.Instance.AchievementIDs[9]);
				PlayerPrefs.SetInt(PlayGSHandler.Instance.AchievementIDs[9],1);
				totalcoins = PlayerPrefs.GetInt(GameEnum.TotalCoins)+ 5000;
				PlayerPrefs.SetInt(GameEnum.TotalCoins, totalcoins);
			}
		}
	}


	/// <summary>
	/// Does nothing when PlayGSHandler.Instance is null.
	/// </summary>
	void Loadleaderboard(){
		if(PlayGSHandler.Instance != null){
			PlayGSHandler.Instance.SubmitScore(TotalAllCoins);
		}
	}
}
