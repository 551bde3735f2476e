/*
 * Runs the menu scene: a tap-to-play page, the menu page, an upgrade page, and modal popups for
 * free coins, offers, settings, daily bonus, store, unlocking cars, exit and three rate-me
 * variants. Public bool flags record which page is current. Each "in" method checks a flag before
 * opening, clears the page it came from, and records that origin in frommenu or fromupgrade so the
 * matching "out" method can restore it. Start reads PlayerPrefs to choose the first page, and
 * Menucount and Ratemepopup use saved counters to open popups on their own. Pages open and close
 * through iTween moves and scales between on-screen and off-screen positions, plus AlphaScript
 * fades on a dark backdrop, and coin rewards are written straight to PlayerPrefs and copied into
 * the Totalscore label.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Several methods are called by name through Invoke ("Fromlvlfail", "DailyChallengeout",
/// "deactiveupgradeandmenu"). Renaming any of them silently stops those delayed calls, because the
/// compiler does not check the strings.
/// </summary>
public class Menu : MonoBehaviour
{


	#region FIELDS
    /// <summary>
    /// Assigned in Start, so it stays null until this component has started, and it points at
    /// whichever Menu ran Start last.
    /// </summary>
    public static Menu mee;
	/// <summary>
	/// Loaded from the saved level number in Start; in this class it is only printed.
	/// </summary>
	public int currentlevel;
	public int currentvehicle;
	public Camera MainCamera;
	/// <summary>
	/// Switched off while the menu page is shown (MenuIn) and back on in Menuout.
	/// </summary>
	public Light Mainlight;

	public AudioClip Menuaudio;
	public AudioClip Upgradeaudio;
	public AudioClip Buttonaudio;
	public AudioClip Popupaudio;


	private float FOVspeed;

	/// <summary>
	/// Fetched in Start from the matching GameObjects. Every fade here sets AlphaValue and
	/// Alphatime and then calls AlphFade, using 0 when hiding and 0.9 or 1 when showing, so all
	/// three must be set before AlphFade is called.
	/// </summary>
	private AlphaScript Tapfade;
	private AlphaScript Ratefade;
	private AlphaScript BlackScreenBG;
	private AlphaScript GiftBoxfade;
	private AlphaScript Offerfade;
	private AlphaScript Dailybonusfade;

	/// <summary>
	/// Page state flags. Each "in" method requires one of these to be true before it does anything,
	/// and each "out" method tests its own flag, so a press on a hidden page's button has no
	/// effect. Update also reads MenuPageActive and Upgradeactive to steer the camera's field of
	/// view.
	/// </summary>
	public bool TapPageActive;
	public bool MenuPageActive;
	public bool SettingsPageActive;
	public bool FreePageActive;
	public bool OfferPageActive;
	public bool Dailypageactive;
	public bool Storepageactive;
	public bool Upgradeactive;
	public bool exitpageactive;
	public bool Stagepopup;
	public bool Unlockcarsactive;
	public bool Rateactive;


	/// <summary>
	/// Where the open popup came from. The popup's "out" method sets the matching page flag back to
	/// true and clears the record. Upgradein also sets fromupgrade before Menucount, so an
	/// automatic popup returns to the upgrade page.
	/// </summary>
	private bool frommenu;
	private bool fromupgrade;

	/// <summary>
	/// Set by Ratemepopup when the daily page opens on its own over the tap page. If neither origin
	/// flag restores a page, DailyChallengeout uses it to go back to the tap page.
	/// </summary>
	private bool FordailyBonus;

	/// <summary>
	/// Start disables every page canvas except TapPage. Each "in" method enables its canvas, but
	/// most "out" methods leave it enabled and only move the page's elements off-screen.
	/// </summary>
	public Canvas MenuPage;
	public Canvas TapPage;
	public Canvas FreecoinsPage;
	public Canvas OfferPage;
	public Canvas SettingsPage;
	public Canvas BlackCanvasBG;
	public Canvas Dailypage;
	public Canvas Storepage;
	public Canvas Upgradepage;
	public Canvas Exitpage;
	public Canvas unlockpage;
	public Canvas Rateme1;
	public Canvas Rateme2;
	public Canvas Rateme3;

	public GameObject taptoplay;

	public GameObject Blackbg;

	public GameObject MenutopStrip;
	public GameObject MenuDownstrip;

	public GameObject MenuSignin;
	public GameObject MenuAchive;
	public GameObject MenuLB;

	public GameObject Menusign2500;
	public GameObject Menufreecoins;
	public GameObject MenuStore;
	public GameObject Menucointext;

	public GameObject MenuGiftbox;
	public GameObject MenuOfferzone;
	public GameObject MenuDaily;

	public GameObject Menusettings;
	public GameObject MenuMoregames;
	public GameObject MenuRateme;
	public GameObject Menurate2500;
	public GameObject Menunoads;
	public GameObject Menuexit;
	public GameObject Menufblove;
	public GameObject MenuStart;

	/// <summary>
	/// Popup elements. The "in" methods jump each element to its on-screen y with a 0.01 s MoveTo
	/// and grow it from zero scale with staggered delays. The "out" methods slide it back above the
	/// screen with a 0.5 s move.
	/// </summary>
	public GameObject Freeboxbg;
	public GameObject Freeshare;
	public GameObject Freesubscribe;
	public GameObject Freegoogle;
	public GameObject Freedownload;
	public GameObject Freeclose;

	public GameObject settingsbg;
	public GameObject settingshighgreen;
	public GameObject settingsmidgray;
	public GameObject settingslowgray;
	public GameObject soundongreen;
	public GameObject soundoffgray;
	public GameObject Settingsclose;

	public GameObject Offerzonebg;
	public GameObject Offerzonebuy1;
	public GameObject Offerzoneoffer1;
	public GameObject Offerzoneclose;

	public GameObject DailypageBG;
	public GameObject Dailypageday1;
	public GameObject Dailypageday2;
	public GameObject Dailypageday3;
	public GameObject Dailypageday4;
	public GameObject Dailypageday5;
	public GameObject Dailypageday6;
	public GameObject Dailypageclose;
	public GameObject Claimbtn1;
	public GameObject Claimbtn2;
	public GameObject Claimbtn3;
	public GameObject Claimbtn4;
	public GameObject Claimbtn5;
	public GameObject Claimbtn6;

	public GameObject Storepagebg;
	public GameObject Storeclose;
	public GameObject Removeads;
	public GameObject Coinpack1;
	public GameObject Coinpack2;
	public GameObject Coinpack3;
	public GameObject Coinpack4;
	public GameObject Coinpack5;
	public GameObject Buy1;
	public GameObject Buy2;
	public GameObject Buy3;
	public GameObject Buy4;
	public GameObject Buy5;
	public GameObject Buy6;

	public GameObject Upgradeback;
	public GameObject Upgradefblove;
	public GameObject Cardetails;
	public GameObject Equip;
	public GameObject Nextcar;
	public GameObject Prevcar;

	public GameObject unlockcrasbtn;
	public GameObject exitpagebg;
	public GameObject exityes;
	public GameObject exitno;

	public GameObject unlockcarsbg;
	public GameObject unlockcarsbuy;
	public GameObject unlockcarsclose;

	public GameObject rateme1bg;
	public GameObject ratesharebtn;
	public GameObject rateusbtn;
	public GameObject rateme1close;
	public GameObject rateme2bg;
	public GameObject rateme4btn;
	public GameObject rateme5btn;
	public GameObject rateme2close;
	public GameObject rateme3bg;
	public GameObject rateme3btn;
	public GameObject ratemeclose3btn;

	/// <summary>
	/// Shows the saved coin total. It is refreshed from PlayerPrefs after each reward rather than
	/// from TotalCoins, so it always matches the stored value.
	/// </summary>
	public Text Totalscore;

	/// <summary>
	/// Holds the new total between adding a reward and saving it to PlayerPrefs.
	/// </summary>
	public int TotalCoins;

	/// <summary>
	/// Working copy of the saved menu counter, read and incremented in Menucount.
	/// </summary>
	private int menucounts;



	/// <summary>
	/// Start fills both fields with the same first AudioSource on this GameObject. Popup one-shots
	/// therefore play through the source that carries the music, at that source's current volume.
	/// </summary>
	private AudioSource audioSource;
	private AudioSource Popaudio;
	#endregion

	#region EVENTS
	/// <summary>
	/// Used by callButtonAnim. They are fields rather than locals, so each call overwrites the
	/// values left by the previous one.
	/// </summary>
	private Vector3 scaleValue;
	private Vector3 newScaleValue;

	/// <summary>
	/// Sets up the scene in a fixed order. It handles the one-time sign-in prompt and the music,
	/// resets per-visit values, registers mee, shows only the tap page and caches the AlphaScript
	/// handles. After that it branches on how the scene was reached, and it finishes with
	/// Ratemepopup.
	/// </summary>
	private void Start()
	{
		

		// The sign-in prompt runs only while the stored flag is exactly "false" and the handler
		// exists. Writing "true" afterwards means later visits skip it.
		if(PlayerPrefs.GetString(GameEnum.googlesigninpop) == "false" && PlayGSHandler.Instance)
		{
			PlayGSHandler.Instance.AuthenticatePlayer();
			PlayerPrefs.SetString(GameEnum.googlesigninpop,"true");
		}
		// The bool cast uses Unity's object test, so a destroyed instance counts as absent and
		// ShoweButtons is not called.
		if((bool)PlusButtonsAPIExample.mee)
		PlusButtonsAPIExample.mee.ShoweButtons();

		audioSource = GetComponent<AudioSource> ();
		Popaudio = GetComponent<AudioSource> ();
		audioSource.clip = Menuaudio;
		audioSource.Play ();
		// The volume is set after Play. Upgradein raises it to 0.7 and upgradeout sets it back to
		// 0.4.
		audioSource.volume = 0.4f;
		Stagepopup = true;
		startapp.frommenuscene = true;
		PlayerPrefs.SetString(GameEnum.tutorialmode, "true");

		// The saved top speed is reset to 0 each time this scene starts.
		PlayerPrefs.SetFloat (GameEnum.TopSpeed, 0.0f);
		Totalscore.text = PlayerPrefs.GetInt (GameEnum.TotalCoins).ToString();
		// The tap page starts as current, which MenuIn and the rate-me popups require.
		TapPageActive = true;
		Menu.mee = this;
		currentlevel = PlayerPrefs.GetInt (GameEnum.levelnumber);
		print (currentlevel + "currentlevel");
		TapPage.enabled = true;
		MenuPage.enabled = false;
		FreecoinsPage.enabled = false;
		OfferPage.enabled = false;
		SettingsPage.enabled = false;
		Dailypage.enabled = false;
		Storepage.enabled = false;
		Upgradepage.enabled = false;
		unlockpage.enabled = false;
		// These lookups must come before the branches below, because MenuIn, Ratemeout and
		// Fromlvlfail all drive these fades.
		Tapfade = taptoplay.GetComponent<AlphaScript> ();
		Ratefade = MenuRateme.GetComponent<AlphaScript> ();
		BlackScreenBG = Blackbg.GetComponent<AlphaScript>();
		GiftBoxfade = MenuGiftbox.GetComponent<AlphaScript> ();
		Offerfade = MenuOfferzone.GetComponent<AlphaScript> ();
		Dailybonusfade = MenuDaily.GetComponent<AlphaScript> ();
		// Delayed by 0.01 s, so Fromlvlfail runs after Start, including the popup checks in
		// Ratemepopup, has finished.
		if (Levelcomplete.fromlvlfail) {
			Invoke ("Fromlvlfail",0.01f);
		}
		// Coming back from a game skips the tap page. MenuIn sees TapPageActive still true and
		// switches to the menu page.
		if (Levelcomplete.fromgame) {
			gameConfigs.mee.runActions(gameConfigs.MENU_page,-1);
			MenuIn();
		}
		// When the rating reward has already been taken, Ratemeout only dims the rate button and
		// hides its 2500 badge, because its payout branch needs "false".
		if (PlayerPrefs.GetString (GameEnum.Rateme) == "true") {
			Ratemeout ();
		}

		GetComponent<AudioSource> ().clip = Menuaudio;
		// Runs last. Its rate-me popups need TapPageActive, so after MenuIn has run for a return
		// from a game only the daily-bonus popup can still open, since DailyChallengein also
		// accepts the menu page.
		Ratemepopup ();
	}
	
	/// <summary>
	/// GetKey is true on every frame the key is held, but Exitin acts only while the menu page is
	/// current and clears that flag, so holding Escape opens the exit dialog once. The field of
	/// view then moves 0.5 degrees per frame toward 40 on the menu page or 45 on the upgrade page.
	/// For example, returning from upgrade at 45 to the menu takes ten frames to reach exactly 40.
	/// While a popup is open both flags are false and the view holds still.
	/// </summary>
	void Update()
	{
		if(Input.GetKey(KeyCode.Escape))
		{
			Exitin();
		}
		if(MainCamera.fieldOfView < 40f && MenuPageActive)
		{
			MainCamera.fieldOfView = MainCamera.fieldOfView + 0.5f;        
		}
		if (MainCamera.fieldOfView < 45f && Upgradeactive)
		{
			MainCamera.fieldOfView = MainCamera.fieldOfView + 0.5f;
		}
		// This runs after the increase above in the same frame. If the view is just under 40, it
		// goes up 0.5 and comes straight back down, so it settles within 0.5 degrees below 40.
		if(MainCamera.fieldOfView > 40f && MenuPageActive)
		{
			MainCamera.fieldOfView = MainCamera.fieldOfView - 0.5f;     
		}
	}
	#endregion 



	#region PUBLIC METHODS
	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so x is 0, 1 or 2. Values 0 and 1
	/// open the first listing (2 chances in 3) and 2 opens the second (1 in 3).
	/// </summary>
	public void MoreGames(){
		int x = UnityEngine.Random.Range (0, 3);
		if (x <= 1) {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
		} else {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Demo%20Studio&hl=en");
		}
	}

	/// <summary>
	/// Opens the store page for the game only; unlike Ratemeout it gives no coins and changes no
	/// saved flag.
	/// </summary>
	public void Ratemelink(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.samplestudio.drparkingmania&hl=en");
	}
	
	/// <summary>
	/// Both share buttons make the same share call; FBShare also pulses its button.
	/// </summary>
	public void ShareAll(){
		GameConfigs2015.share();
		
	}
	
	public void FBShare(){
		GameConfigs2015.share();
		this.callButtonAnim(Menufblove.gameObject);
		
	}

	/// <summary>
	/// Pulses a button: over 0.1 s it grows by 0.035 on x and y, then from 0.05 s it scales back
	/// over 0.1 s to the scale it had when called. For example, a button at (1, 1, 1) goes to
	/// (1.035, 1.035, 1) and back. The return target is whatever scale the object has at the moment
	/// of the call.
	/// </summary>
	public void callButtonAnim(GameObject obj)
	{
		scaleValue =  obj.transform.localScale;
		newScaleValue = scaleValue + new Vector3(0.035f,0.035f,0f);
		iTween.ScaleTo(obj,iTween.Hash( "scale",  newScaleValue,"time",0.1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(obj,iTween.Hash("scale", scaleValue,"time",0.1f,"delay",0.05f,"easetype",iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Toggles sign-in through the handler when it exists; otherwise only the button pulse plays.
	/// </summary>
	public void SignIn(){
		if(PlayGSHandler.Instance){
		this.callButtonAnim(MenuSignin.gameObject);
			
			PlayGSHandler.Instance.SignInOut();

		}
		callButtonAnim (MenuSignin.gameObject);
	}
	
	/// <summary>
	/// Shows the achievements screen only if the handler exists; the pulse and log run either way.
	/// </summary>
	public void Achievements(){
		callButtonAnim (MenuAchive.gameObject);
		print ("Achievement_Btn_Menu");
		if (PlayGSHandler.Instance) {
			PlayGSHandler.Instance.ShowAchievements ();
		} 
		this.callButtonAnim (MenuAchive.gameObject);
	}
	/// <summary>
	/// Same pattern as Achievements, for leaderboards.
	/// </summary>
	public void Leaderboards(){
		this.callButtonAnim (MenuLB.gameObject);
		print ("Leaderboard_Btn_Menu");
		if (PlayGSHandler.Instance) {
			PlayGSHandler.Instance.ShowLeaderBoard ();
		} 
		this.callButtonAnim (MenuLB.gameObject);
	}
	/// <summary>
	/// Acts only while the tap page is current. It switches to the menu page, counts the visit with
	/// Menucount, turns off the main light, fades out the tap prompt, fades in the side buttons
	/// that still have something to offer, and slides the top and bottom rows into view.
	/// </summary>
	public void MenuIn()	{
		if((bool)PlusButtonsAPIExample.mee)
		PlusButtonsAPIExample.mee.ShoweButtons();

		if (TapPageActive) {
			this.callButtonAnim (taptoplay.gameObject);
		TapPageActive = false;
		MenuPageActive = true;
		frommenu = true;
		// Runs after MenuPageActive and frommenu are set, so a popup that Menucount opens sees the
		// menu page as its origin and returns to it.
		this.Menucount();
		MenuPage.enabled =  true;
		Mainlight.gameObject.SetActive(false);
		Tapfade.AlphaValue = 0F;
		Tapfade.Alphatime = 0.4f;
		Tapfade.AlphFade();
		Menusign2500.SetActive(true);
		this.Popupsound();

		// The 2500 badge on the rate button shows only until the rating reward has been paid.
		if (PlayerPrefs.GetString (GameEnum.Rateme) == "false") {
			Menurate2500.SetActive (true);
		}
		// The gift box is shown if any of the four tasks is still "false". Giftboxin opens the
		// page on the same rule.
		if (PlayerPrefs.GetString (GameEnum.FBShare) == "false" || PlayerPrefs.GetString (GameEnum.Youtube) == "false"
		    || PlayerPrefs.GetString (GameEnum.Googlepluse) == "false" || PlayerPrefs.GetString (GameEnum.GDown) == "false") {
			GiftBoxfade.AlphaValue = 1F;
			GiftBoxfade.Alphatime = 0.4f;
			GiftBoxfade.AlphFade ();
		} 
		// The daily-bonus button appears while the saved day is below 7. The sixth claim sets it
		// to 7.
		if (PlayerPrefs.GetInt (GameEnum.DailyBonus) < 7) {
			Dailybonusfade.AlphaValue = 1F;
			Dailybonusfade.Alphatime = 0.4f;
			Dailybonusfade.AlphFade ();
		}
		print (PlayerPrefs.GetInt (GameEnum.offercounts));
		// The offer button appears while fewer than 3 offers are recorded.
		if (PlayerPrefs.GetInt (GameEnum.offercounts) < 3) {
			Offerfade.AlphaValue = 1F;
			Offerfade.Alphatime = 0.4f;
			Offerfade.AlphFade ();
		}


		// Target positions are world coordinates matched to the scene layout, and the 0.1 s and
		// 0.2 s delays stagger the rows. Menuout and upgradeout move the same objects to their
		// off-screen values.
		iTween.MoveTo (MenutopStrip.gameObject, iTween.Hash ("y", 6.545, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuDownstrip.gameObject, iTween.Hash ("y", -0.758, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuSignin.gameObject, iTween.Hash ("y", 6.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuAchive.gameObject, iTween.Hash ("y", 6.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuLB.gameObject, iTween.Hash ("y", 6.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Menufreecoins.gameObject, iTween.Hash ("y", 6.561, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuStore.gameObject, iTween.Hash ("y", 6.499, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Menucointext.gameObject, iTween.Hash ("y", 6.499, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuGiftbox.gameObject, iTween.Hash ("x", -3.045, "time", 0.7f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuOfferzone.gameObject, iTween.Hash ("x", -3.045, "time", 0.7f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuDaily.gameObject, iTween.Hash ("x", -3.045, "time", 0.7f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Menusettings.gameObject, iTween.Hash ("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuMoregames.gameObject, iTween.Hash ("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuRateme.gameObject, iTween.Hash ("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Menunoads.gameObject, iTween.Hash ("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Menuexit.gameObject, iTween.Hash ("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Menufblove.gameObject, iTween.Hash ("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuStart.gameObject, iTween.Hash ("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		}
	}

	/// <summary>
	/// Reverses part of MenuIn while the menu page is current. It turns the light back on, hides
	/// both 2500 badges and slides the sign-in row, the daily button and the bottom buttons
	/// off-screen. MenuPageActive, the strips, the gift box and the offer button are left as they
	/// are.
	/// </summary>
	public void Menuout(){
		if (MenuPageActive) {
			
			
			Mainlight.gameObject.SetActive(true);
		Menusign2500.SetActive(false);
			Menurate2500.SetActive(false);
		frommenu = false;
		iTween.MoveTo(MenuSignin.gameObject,iTween.Hash("y",7.503,"time",0.7f,"delay",0.1f,"easytype",iTween.EaseType.easeInExpo));
		iTween.MoveTo(MenuAchive.gameObject,iTween.Hash("y",7.503,"time",0.7f,"delay",0.1f,"easytype",iTween.EaseType.easeInExpo));
		iTween.MoveTo(MenuLB.gameObject,iTween.Hash("y",7.503,"time",0.7f,"delay",0.1f,"easytype",iTween.EaseType.easeInExpo));
		iTween.MoveTo (MenuDaily.gameObject, iTween.Hash ("x", -8.345, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo (Menusettings.gameObject, iTween.Hash ("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo (MenuMoregames.gameObject, iTween.Hash ("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo (MenuRateme.gameObject, iTween.Hash ("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo (Menunoads.gameObject, iTween.Hash ("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo (Menuexit.gameObject, iTween.Hash ("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo (Menufblove.gameObject, iTween.Hash ("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo (MenuStart.gameObject, iTween.Hash ("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		}
	}

	/// <summary>
	/// Opens the exit dialog from the menu page only. Its parts are scaled up to 1 from whatever
	/// scale they have, which is 0 after an earlier Exitout.
	/// </summary>
	public void Exitin(){
		if (MenuPageActive) {
			this.callButtonAnim (Menuexit.gameObject);
			this.Popupsound();
			MenuPageActive = false;
			exitpageactive = true;
			Exitpage.enabled = true;
			BlackCanvasBG.enabled = true;
			BlackScreenBG.AlphaValue = 0.9F;
			BlackScreenBG.Alphatime = 0.4f;
			BlackScreenBG.AlphFade();
			iTween.ScaleTo (exitpagebg.gameObject, iTween.Hash ("x", 1f, "y", 1f, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleTo (exitno.gameObject, iTween.Hash ("x", 1f, "y", 1f, "time", 0.7f, "delay", 0.3f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleTo (exityes.gameObject, iTween.Hash ("x", 1f, "y", 1f, "time", 0.7f, "delay", 0.3f, "easytype", iTween.EaseType.easeOutExpo));

		}
	}
	/// <summary>
	/// Returns to the menu page and shrinks the dialog parts to zero scale. The Exitpage canvas
	/// stays enabled, so the hidden parts are kept at scale 0 rather than turned off.
	/// </summary>
	public void Exitout(){
		if (exitpageactive) {
			this.Popupsound();
			MenuPageActive = true;
			exitpageactive = false;
			BlackScreenBG.AlphaValue = 0F;
			BlackScreenBG.Alphatime = 0.4f;
			BlackScreenBG.AlphFade();
			iTween.ScaleTo (exitpagebg.gameObject, iTween.Hash ("x", 0f, "y", 0f, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleTo (exitno.gameObject, iTween.Hash ("x", 0f, "y", 0f, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleTo (exityes.gameObject, iTween.Hash ("x", 0f, "y", 0f, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		}
	}
	/// <summary>
	/// Application.Quit has no effect when run inside the Unity editor.
	/// </summary>
	public void Exitgame()	{
		Application.Quit();

	}

	/// <summary>
	/// Opens while any of the four task flags is still "false", the rule MenuIn shows the button by.
	/// </summary>
	public void Giftboxin(){
		if (PlayerPrefs.GetString (GameEnum.FBShare) == "false" || PlayerPrefs.GetString (GameEnum.Youtube) == "false"
			|| PlayerPrefs.GetString (GameEnum.Googlepluse) == "false" || PlayerPrefs.GetString (GameEnum.GDown) == "false") {
			// Opens over either the menu or the upgrade page and records which one, so Giftboxout
			// can put it back.
			if (MenuPageActive || Upgradeactive) {
				if (MenuPageActive) {
					frommenu = true;
				}
				if (Upgradeactive) {
					fromupgrade = true;
				}
				this.callButtonAnim(MenuGiftbox.gameObject);
				this.Popupsound();
				MenuPageActive = false;
				Upgradeactive = false;
				FreePageActive = true;
				BlackCanvasBG.enabled = true;
				FreecoinsPage.enabled = true;
				BlackScreenBG.AlphaValue = 0.9F;
				BlackScreenBG.Alphatime = 0.4f;
				BlackScreenBG.AlphFade ();
				// The 0.01 s moves place the elements on screen almost at once. The ScaleFrom
				// calls then grow each one from zero, with the close button held back until 3 s.
				iTween.MoveTo (Freeboxbg.gameObject, iTween.Hash ("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Freeshare.gameObject, iTween.Hash ("y", 4.199, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Freesubscribe.gameObject, iTween.Hash ("y", 3.253, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Freegoogle.gameObject, iTween.Hash ("y", 2.293, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Freedownload.gameObject, iTween.Hash ("y", 1.24, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Freeclose.gameObject, iTween.Hash ("y", 4.972, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Freeboxbg.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Freeshare.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Freesubscribe.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Freegoogle.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Freedownload.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.0f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Freeclose.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 3.0f, "easytype", iTween.EaseType.easeOutExpo));

			}
		}
	}
	/// <summary>
	/// Restores whichever origin was recorded and slides the popup up. The backdrop fades to 0, but
	/// BlackCanvasBG stays enabled.
	/// </summary>
	public void Giftboxout(){
		if (FreePageActive) {
			if (frommenu) {
				MenuPageActive = true;
				frommenu = false;
			}
			if (fromupgrade) {
				Upgradeactive = true;
				fromupgrade = false;
			}
			this.Popupsound();
			FreePageActive = false;
			BlackScreenBG.AlphaValue = 0F;
			BlackScreenBG.Alphatime = 0.5f;
			BlackScreenBG.AlphFade ();
			iTween.MoveTo (Freeboxbg.gameObject, iTween.Hash ("y", 10.520, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Freeshare.gameObject, iTween.Hash ("y", 11.782, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Freesubscribe.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Freegoogle.gameObject, iTween.Hash ("y", 9.876, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Freedownload.gameObject, iTween.Hash ("y", 8.823, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Freeclose.gameObject, iTween.Hash ("y", 12.555, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));

		}
	}


	/// <summary>
	/// Opens only from the menu page, and records no origin because Settingsout always returns to
	/// the menu.
	/// </summary>
	public void Settingsin(){
		if (MenuPageActive) {
			this.Popupsound();
			MenuPageActive = false;
			SettingsPageActive = true;
			BlackCanvasBG.enabled = true;
			SettingsPage.enabled = true;
			BlackScreenBG.AlphaValue = 0.9F;
			BlackScreenBG.Alphatime = 0.4f;
			BlackScreenBG.AlphFade ();
			iTween.MoveTo (settingsbg.gameObject, iTween.Hash ("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (settingshighgreen.gameObject, iTween.Hash ("y", 1.813, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (settingsmidgray.gameObject, iTween.Hash ("y", 1.813, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (settingslowgray.gameObject, iTween.Hash ("y", 1.813, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (soundongreen.gameObject, iTween.Hash ("y", 1.219, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (soundoffgray.gameObject, iTween.Hash ("y", 1.219, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Settingsclose.gameObject, iTween.Hash ("y", 4.972, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (settingsbg.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (settingshighgreen.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (settingsmidgray.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (settingslowgray.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (soundongreen.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.0f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (soundoffgray.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Settingsclose.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 3.0f, "easytype", iTween.EaseType.easeOutExpo));

		}
	}
	/// <summary>
	/// Restores the menu page unconditionally and slides the settings elements off the top of the
	/// screen.
	/// </summary>
	public void Settingsout(){
		if (SettingsPageActive) {
			this.Popupsound();
			MenuPageActive = true;
			SettingsPageActive = false;
			BlackScreenBG.AlphaValue = 0F;
			BlackScreenBG.Alphatime = 0.5f;
			BlackScreenBG.AlphFade ();
			iTween.MoveTo (settingsbg.gameObject, iTween.Hash ("y", 10.556, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (settingshighgreen.gameObject, iTween.Hash ("y", 9.423, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (settingsmidgray.gameObject, iTween.Hash ("y", 9.423, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (settingslowgray.gameObject, iTween.Hash ("y", 9.423, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (soundongreen.gameObject, iTween.Hash ("y", 8.837, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (soundoffgray.gameObject, iTween.Hash ("y", 8.837, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Settingsclose.gameObject, iTween.Hash ("y", 12.582, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));

		}
	}

	/// <summary>
	/// Works while fewer than 3 offers are recorded. The button pulse happens before the page
	/// check, so it plays even when neither the menu nor the upgrade page is current.
	/// </summary>
	public void Offerzonein(){
		if (PlayerPrefs.GetInt (GameEnum.offercounts) < 3) {
			this.callButtonAnim(MenuOfferzone.gameObject);
			if (MenuPageActive || Upgradeactive) {
				if (MenuPageActive) {
					frommenu = true;
				}
				if (Upgradeactive) {
					fromupgrade = true;
				}
				this.Popupsound();
				// Copies the saved offer count into ImageSpriteChange before the popup appears.
				ImageSpriteChange.offercount = PlayerPrefs.GetInt (GameEnum.offercounts);
				print (ImageSpriteChange.offercount + "  offer");
				MenuPageActive = false;
				Upgradeactive = false;
				OfferPageActive = true;
				BlackCanvasBG.enabled = true;
				OfferPage.enabled = true;
				BlackScreenBG.AlphaValue = 0.9F;
				BlackScreenBG.Alphatime = 0.4f;
				BlackScreenBG.AlphFade ();
				iTween.MoveTo (Offerzonebg.gameObject, iTween.Hash ("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Offerzonebuy1.gameObject, iTween.Hash ("y", 1.292, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Offerzoneoffer1.gameObject, iTween.Hash ("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Offerzoneclose.gameObject, iTween.Hash ("y", 4.972, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Offerzonebg.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Offerzonebuy1.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Offerzoneoffer1.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.5f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Offerzoneclose.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 2f, "easytype", iTween.EaseType.easeOutExpo));

			}
		}
	}
	/// <summary>
	/// Same restore-and-slide pattern as Giftboxout, for the offer popup.
	/// </summary>
	public void Offerzoneout(){
		if (OfferPageActive) {
			this.Popupsound();
			if (frommenu) {
				MenuPageActive = true;
				frommenu = false;
			}
			if (fromupgrade) {
				Upgradeactive = true;
				fromupgrade = false;
			}
			OfferPageActive = false;
			BlackScreenBG.AlphaValue = 0F;
			BlackScreenBG.Alphatime = 0.5f;
			BlackScreenBG.AlphFade ();
			iTween.MoveTo (Offerzonebg.gameObject, iTween.Hash ("y", 10.596, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Offerzonebuy1.gameObject, iTween.Hash ("y", 8.943, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Offerzoneoffer1.gameObject, iTween.Hash ("y", 10.596, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Offerzoneclose.gameObject, iTween.Hash ("y", 12.622, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));

		}
	}
	/// <summary>
	/// The product bought depends on the saved offer count: 1 buys allSkus[6] and 2 buys
	/// allSkus[7]. With a count of 0 the button only pulses. Coins for a purchase are not credited
	/// here.
	/// </summary>
	public void Offerbuy(){
		this.callButtonAnim(Offerzonebuy1.gameObject);
		if (PlayerPrefs.GetInt (GameEnum.offercounts) == 1) {
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [6]);
		}
		if (PlayerPrefs.GetInt (GameEnum.offercounts) == 2) {
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [7]);
		}
	}
	/// <summary>
	/// Unlike the other popups it also opens from the tap page, so Ratemepopup can show it at
	/// launch. checkdailybonus runs before the page is shown, and the timer text mesh is moved and
	/// scaled together with the page.
	/// </summary>
	public void DailyChallengein(){
		if (PlayerPrefs.GetInt (GameEnum.DailyBonus) < 7) {
			if (MenuPageActive || Upgradeactive || TapPageActive) {
				ImageSpriteChange.myScript.checkdailybonus ();
				if (MenuPageActive) {
					frommenu = true;
				}
				if (Upgradeactive) {
					fromupgrade = true;
				}
				this.Popupsound();
				MenuPageActive = false;
				Upgradeactive = false;
				Dailypageactive = true;
				TapPageActive = false;
				BlackCanvasBG.enabled = true;
				Dailypage.enabled = true;
				BlackScreenBG.AlphaValue = 0.9F;
				BlackScreenBG.Alphatime = 0.4f;
				BlackScreenBG.AlphFade ();
				iTween.MoveTo (DailypageBG.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Dailypageday1.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Dailypageday2.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Dailypageday3.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Dailypageday4.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Dailypageday5.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Dailypageday6.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Dailypageclose.gameObject, iTween.Hash ("y", 4.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Claimbtn1.gameObject, iTween.Hash ("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Claimbtn2.gameObject, iTween.Hash ("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Claimbtn3.gameObject, iTween.Hash ("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Claimbtn4.gameObject, iTween.Hash ("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Claimbtn5.gameObject, iTween.Hash ("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (Claimbtn6.gameObject, iTween.Hash ("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (TimmerHandler.Instance.textMesh.gameObject, iTween.Hash ("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

				iTween.ScaleFrom (DailypageBG.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Dailypageday1.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.5f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Dailypageday2.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Dailypageday3.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Dailypageday4.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Dailypageday5.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.3f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Dailypageday6.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Claimbtn1.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Claimbtn2.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Claimbtn3.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Claimbtn4.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Claimbtn5.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Claimbtn6.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (Dailypageclose.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 3f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (TimmerHandler.Instance.textMesh.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
			}
		}
	}
	/// <summary>
	/// After the origin flags are restored, an automatic opening from the tap page (FordailyBonus)
	/// with neither menu nor upgrade restored returns to the tap page and disables BlackCanvasBG.
	/// The claim buttons and timer leave in 0.01 s, so they vanish while the rest of the page
	/// slides away.
	/// </summary>
	public void DailyChallengeout(){
		if (Dailypageactive) {
			if (frommenu) {
				MenuPageActive = true;
				frommenu = false;
			}
			if (fromupgrade) {
				Upgradeactive = true;
				fromupgrade = false;
			}
			if (FordailyBonus && !MenuPageActive && !Upgradeactive) {
				TapPageActive = true;
				BlackCanvasBG.enabled = false;
				FordailyBonus = false;
				
			}
			this.Popupsound();
			Dailypageactive = false;
			BlackScreenBG.AlphaValue = 0F;
			BlackScreenBG.Alphatime = 0.5f;
			BlackScreenBG.AlphFade ();
			iTween.MoveTo (DailypageBG.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Dailypageday1.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Dailypageday2.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Dailypageday3.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Dailypageday4.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Dailypageday5.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Dailypageday6.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Dailypageclose.gameObject, iTween.Hash ("y", 12.862, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Claimbtn1.gameObject, iTween.Hash ("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Claimbtn2.gameObject, iTween.Hash ("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Claimbtn3.gameObject, iTween.Hash ("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Claimbtn4.gameObject, iTween.Hash ("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Claimbtn5.gameObject, iTween.Hash ("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Claimbtn6.gameObject, iTween.Hash ("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (TimmerHandler.Instance.textMesh.gameObject, iTween.Hash ("y", 10, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));


		}
	}
	/// <summary>
	/// Day 1 requires only that the saved day equals 1; days 2 to 6 also require dayover to equal
	/// 1. Each claim resets dayover to 0, moves the saved day forward by one, restarts the timer,
	/// adds the reward and closes the page by Invoke, here after 0.5 s and after 1 s for the
	/// others.
	/// </summary>
	public void Dailybonus1claim(){
		if (PlayerPrefs.GetInt (GameEnum.DailyBonus) == 1) {
			this.callButtonAnim(Claimbtn1.gameObject);
			
			TimmerHandler.Instance.SetToTimeCounter();
			// Rewards by day are 500, 1000, 2000, 4000, 6000 and 8000, which is 21500 in all. For
			// example, a saved total of 3000 becomes 3500 here.
			TotalCoins = PlayerPrefs.GetInt (GameEnum.TotalCoins) + 500;
			PlayerPrefs.SetInt (GameEnum.TotalCoins, TotalCoins);
			Totalscore.text = PlayerPrefs.GetInt (GameEnum.TotalCoins).ToString();
			PlayerPrefs.SetInt ("dayover", 0);
			PlayerPrefs.SetInt (GameEnum.DailyBonus, 2);
			ImageSpriteChange.myScript.checkdailybonus ();
			Invoke ("DailyChallengeout",0.5f);
		}
	}
	/// <summary>
	/// A claim needs dayover set to 1 again before it can pass, so two claims cannot happen in a
	/// row without it being set in between.
	/// </summary>
	public void Dailybonus2claim(){
		if (PlayerPrefs.GetInt (GameEnum.DailyBonus) == 2 && PlayerPrefs.GetInt ("dayover") == 1) {
			this.callButtonAnim(Claimbtn2.gameObject);
			TimmerHandler.Instance.SetToTimeCounter();
			TotalCoins = PlayerPrefs.GetInt (GameEnum.TotalCoins) + 1000;
			PlayerPrefs.SetInt (GameEnum.TotalCoins, TotalCoins);
			Totalscore.text =  PlayerPrefs.GetInt (GameEnum.TotalCoins).ToString();
			PlayerPrefs.SetInt ("dayover", 0);
			PlayerPrefs.SetInt (GameEnum.DailyBonus, 3);
			ImageSpriteChange.myScript.checkdailybonus ();
			Invoke ("DailyChallengeout",1);
		}
	}
	public void Dailybonus3claim(){
		if (PlayerPrefs.GetInt (GameEnum.DailyBonus) == 3 && PlayerPrefs.GetInt ("dayover") == 1) {
			this.callButtonAnim(Claimbtn3.gameObject);
			TimmerHandler.Instance.SetToTimeCounter();
			TotalCoins = PlayerPrefs.GetInt (GameEnum.TotalCoins) + 2000;
			PlayerPrefs.SetInt (GameEnum.TotalCoins, TotalCoins);
			Totalscore.text = PlayerPrefs.GetInt (GameEnum.TotalCoins).ToString();
			PlayerPrefs.SetInt ("dayover", 0);
			PlayerPrefs.SetInt (GameEnum.DailyBonus, 4);
			ImageSpriteChange.myScript.checkdailybonus ();
			Invoke ("DailyChallengeout",1);
		}
	}
	public void Dailybonus4claim(){
		if (PlayerPrefs.GetInt (GameEnum.DailyBonus) == 4 && PlayerPrefs.GetInt ("dayover") == 1) {
			this.callButtonAnim(Claimbtn4.gameObject);
			TimmerHandler.Instance.SetToTimeCounter();
			TotalCoins = PlayerPrefs.GetInt (GameEnum.TotalCoins) + 4000;
			PlayerPrefs.SetInt (GameEnum.TotalCoins, TotalCoins);
			Totalscore.text =  PlayerPrefs.GetInt (GameEnum.TotalCoins).ToString();
			PlayerPrefs.SetInt ("dayover", 0);
			PlayerPrefs.SetInt (GameEnum.DailyBonus, 5);
			ImageSpriteChange.myScript.checkdailybonus ();
			Invoke ("DailyChallengeout",1);
		}
	}
	public void Dailybonus5claim(){
		if (PlayerPrefs.GetInt (GameEnum.DailyBonus) == 5 && PlayerPrefs.GetInt ("dayover") == 1) {
			this.callButtonAnim(Claimbtn5.gameObject);
			TimmerHandler.Instance.SetToTimeCounter();
			TotalCoins = PlayerPrefs.GetInt (GameEnum.TotalCoins) + 6000;
			PlayerPrefs.SetInt (GameEnum.TotalCoins, TotalCoins);
			Totalscore.text =  PlayerPrefs.GetInt (GameEnum.TotalCoins).ToString();
			PlayerPrefs.SetInt ("dayover", 0);
			PlayerPrefs.SetInt (GameEnum.DailyBonus, 6);
			ImageSpriteChange.myScript.checkdailybonus ();
			Invoke ("DailyChallengeout",1);
		}
	}
	/// <summary>
	/// The last claim does not restart the timer. It sets the saved day to 7, which stops MenuIn,
	/// Fromlvlfail and DailyChallengein from offering the page, and it dims the daily button to 0.4
	/// alpha.
	/// </summary>
	public void Dailybonus6claim(){
		if (PlayerPrefs.GetInt (GameEnum.DailyBonus) == 6 && PlayerPrefs.GetInt ("dayover") == 1) {
			this.callButtonAnim(Claimbtn6.gameObject);
			TotalCoins = PlayerPrefs.GetInt (GameEnum.TotalCoins) + 8000;
			PlayerPrefs.SetInt (GameEnum.TotalCoins, TotalCoins);
			Totalscore.text = PlayerPrefs.GetInt (GameEnum.TotalCoins).ToString();
			PlayerPrefs.SetInt ("dayover", 0);
			PlayerPrefs.SetInt (GameEnum.DailyBonus, 7);
			ImageSpriteChange.myScript.checkdailybonus ();
			Dailybonusfade.AlphaValue = 0.4F;
			Dailybonusfade.Alphatime = 0.4f;
			Dailybonusfade.AlphFade ();
			Invoke ("DailyChallengeout",1);
		}
	}

	/// <summary>
	/// Opens over the menu or upgrade page and records the origin, like the gift box and offer
	/// popups.
	/// </summary>
	public void Storein(){
		if (MenuPageActive || Upgradeactive) {
			if (MenuPageActive) {
				frommenu = true;
			}
			if (Upgradeactive) {
				fromupgrade = true;
			}
			this.callButtonAnim(MenuStore.gameObject);
			this.Popupsound();
			MenuPageActive = false;
			Upgradeactive = false;
			Storepageactive = true;
			BlackCanvasBG.enabled = true;
			Storepage.enabled = true;
			BlackScreenBG.AlphaValue = 0.9F;
			BlackScreenBG.Alphatime = 0.4f;
			BlackScreenBG.AlphFade ();
			iTween.MoveTo (Storepagebg.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Removeads.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Coinpack1.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Coinpack2.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Coinpack3.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Coinpack4.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Coinpack5.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Coinpack5.gameObject, iTween.Hash ("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Buy1.gameObject, iTween.Hash ("y", 0.951, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Buy2.gameObject, iTween.Hash ("y", 0.951, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Buy3.gameObject, iTween.Hash ("y", 0.951, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Buy4.gameObject, iTween.Hash ("y", 0.951, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Buy5.gameObject, iTween.Hash ("y", 0.951, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Buy6.gameObject, iTween.Hash ("y", 0.951, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (Storeclose.gameObject, iTween.Hash ("y", 4.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

			iTween.ScaleFrom (Storepagebg.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Removeads.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.5f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Coinpack1.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Coinpack2.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Coinpack3.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Coinpack4.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.3f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Coinpack5.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Buy1.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.6f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Buy2.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Buy3.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.0f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Buy4.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.2f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Buy5.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.4f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Buy6.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.6f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (Storeclose.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 3.0f, "easytype", iTween.EaseType.easeOutExpo));

		}
	}
	/// <summary>
	/// Restores the recorded origin and slides every store element above the screen.
	/// </summary>
	public void Storeout(){
		if (Storepageactive) {
			if (frommenu) {
				MenuPageActive = true;
				frommenu = false;
			}
			if (fromupgrade) {
				Upgradeactive = true;
				fromupgrade = false;
			}
			this.Popupsound();
			Storepageactive = false;
			BlackScreenBG.AlphaValue = 0F;
			BlackScreenBG.Alphatime = 0.5f;
			BlackScreenBG.AlphFade ();
			iTween.MoveTo (Storepagebg.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Removeads.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Coinpack1.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Coinpack2.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Coinpack3.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Coinpack4.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Coinpack5.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Coinpack5.gameObject, iTween.Hash ("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Buy1.gameObject, iTween.Hash ("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Buy2.gameObject, iTween.Hash ("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Buy3.gameObject, iTween.Hash ("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Buy4.gameObject, iTween.Hash ("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Buy5.gameObject, iTween.Hash ("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Buy6.gameObject, iTween.Hash ("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (Storeclose.gameObject, iTween.Hash ("y", 12.862, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		}
	}
	/// <summary>
	/// Store buttons 1 to 6 buy allSkus[0] to allSkus[5]. Index 6 and 7 belong to the offer popup
	/// and 8 to unlocking cars, so changing the order of allSkus changes what each button buys.
	/// </summary>
	public void Buy1store(){
		this.callButtonAnim(Buy1.gameObject);
		GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [0]);
	}
	public void Buy2store(){
		this.callButtonAnim(Buy2.gameObject);
		GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [1]);
	}
	public void Buy3store(){
		this.callButtonAnim(Buy3.gameObject);
		GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [2]);
	}
	public void Buy4store(){
		this.callButtonAnim(Buy4.gameObject);
		GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [3]);
	}
	public void Buy5store(){
		this.callButtonAnim(Buy5.gameObject);
		GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [4]);
	}
	public void Buy6store(){
		this.callButtonAnim(Buy6.gameObject);
		
		GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [5]);
	}
	public void unlockcarsbuybtn(){
		this.callButtonAnim (unlockcarsbuy.gameObject);
		GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [8]);
	}
	/// <summary>
	/// Works only from the menu page. It switches to the upgrade state, then runs Menucount.
	/// </summary>
	public void Upgradein(){
		// The gift-box fade is repeated here so the button stays visible on the upgrade page while
		// any task is unfinished.
		if (MenuPageActive) {
			if (PlayerPrefs.GetString (GameEnum.FBShare) == "false" || PlayerPrefs.GetString (GameEnum.Youtube) == "false"
				|| PlayerPrefs.GetString (GameEnum.Googlepluse) == "false" || PlayerPrefs.GetString (GameEnum.GDown) == "false") {
				GiftBoxfade.AlphaValue = 1F;
				GiftBoxfade.Alphatime = 0.4f;
				GiftBoxfade.AlphFade ();
			} 
			// The extra buttons shown by MenuIn are hidden while the upgrade page is open.
			if((bool)PlusButtonsAPIExample.mee)
			PlusButtonsAPIExample.mee.HideButtons();
				
			this.callButtonAnim(MenuStart.gameObject);
			audioSource.clip = Upgradeaudio;
			audioSource.Play();
			audioSource.volume = 0.7f;
			MenuPageActive = false;
			BlackCanvasBG.enabled = true;
			Upgradeactive = true;
			Upgradepage.enabled = true;
			fromupgrade = true;
			// Runs once the upgrade state is set, so a timed popup opens over the upgrade page and
			// returns to it.
			Menucount();
			this.Popupsound();
			// The unlock-all-cars button slides in only while that purchase is not recorded.
			if(PlayerPrefs.GetString(GameEnum.Unlockallcars) == "false")
			{
				iTween.MoveTo(unlockcrasbtn.gameObject,iTween.Hash("x",-3.045,"time",0.7f,"delay",0.2f,"easytype",iTween.EaseType.easeOutExpo));
			}
			iTween.MoveTo(MenutopStrip.gameObject,iTween.Hash("y",6.545,"time",0.4f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(MenuDownstrip.gameObject,iTween.Hash("y",-0.758,"time",0.4f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo (MenuGiftbox.gameObject,iTween.Hash("x",-3.045,"time",0.7f,"delay",0.2f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo (MenuOfferzone.gameObject,iTween.Hash("x",-3.045,"time",0.7f,"delay",0.2f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Upgradeback.gameObject,iTween.Hash("y",6.503,"time",0.7f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Cardetails.gameObject,iTween.Hash("y",-0.478f,"time",0.7f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Equip.gameObject,iTween.Hash("y",0.228f,"time",0.7f,"delay",0.2f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Nextcar.gameObject,iTween.Hash("y",0.228f,"time",0.7f,"delay",0.2f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Prevcar.gameObject,iTween.Hash("y",0.228f,"time",0.7f,"delay",0.2f,"easytype",iTween.EaseType.easeOutExpo));

		}
	}
	/// <summary>
	/// Leaves the upgrade page for the tap page, not the menu page, and brings the menu music back
	/// at 0.4 volume. The Upgradepage canvas and BlackCanvasBG stay enabled, and the top and bottom
	/// strips are not moved.
	/// </summary>
	public void upgradeout(){
		if (Upgradeactive) {
			this.callButtonAnim(Upgradeback.gameObject);
			this.Popupsound();
			audioSource.clip = Menuaudio;
			audioSource.Play();
			audioSource.volume = 0.4f;
			TapPageActive = true;
			Upgradeactive = false;
			fromupgrade = false;
			iTween.MoveTo(Upgradeback.gameObject,iTween.Hash("y",7.503,"time",0.7f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Cardetails.gameObject,iTween.Hash("y",-2.478f,"time",0.7f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Equip.gameObject,iTween.Hash("y",-2.228f,"time",0.7f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Nextcar.gameObject,iTween.Hash("y",-2.228f,"time",0.7f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Prevcar.gameObject,iTween.Hash("y",-2.228f,"time",0.7f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(unlockcrasbtn.gameObject,iTween.Hash("x",-8.345,"time",0.7f,"delay",0.1f,"easytype",iTween.EaseType.easeInExpo));

		}
	}
	/// <summary>
	/// Works only while the cars are still locked. Both origins are recorded before the page check,
	/// and the button pulse plays either way.
	/// </summary>
	public void Unlockcarsin(){
		if (PlayerPrefs.GetString (GameEnum.Unlockallcars) == "false") {
			if (MenuPageActive) {
				frommenu = true;
			}
			if (Upgradeactive) {
				fromupgrade = true;
			}
			this.callButtonAnim(unlockcarsbuy.gameObject);
			if (Upgradeactive || MenuPageActive) {

				Unlockcarsactive = true;
				unlockpage.enabled = true;
				BlackCanvasBG.enabled = true;
				BlackScreenBG.AlphaValue = 0.9F;
				BlackScreenBG.Alphatime = 0.4f;
				BlackScreenBG.AlphFade ();
				this.Popupsound ();
				// The menu and upgrade flags are cleared 0.5 s later by deactiveupgradeandmenu
				// rather than at once. Until then, handlers that need those flags still respond.
				this.Invoke ("deactiveupgradeandmenu", 0.5f);
				iTween.MoveTo (unlockcarsbg.gameObject, iTween.Hash ("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (unlockcarsbuy.gameObject, iTween.Hash ("y", 1.292, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (unlockcarsclose.gameObject, iTween.Hash ("y", 4.972, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (unlockcarsbg.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (unlockcarsbuy.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (unlockcarsclose.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 2f, "easytype", iTween.EaseType.easeOutExpo));
			}
		}
	}
	/// <summary>
	/// Has no state check: it restores whichever origin flags are set, clears Unlockcarsactive and
	/// slides the popup away on every call.
	/// </summary>
	public void Unlockcarsout(){
		if (frommenu) {
			UnityEngine.MonoBehaviour.print ("frommenu");
			MenuPageActive = true;
			frommenu = false;
		}
		if (fromupgrade) {
			UnityEngine.MonoBehaviour.print ("fromupgrade");
			Upgradeactive = true;
			fromupgrade = false;
		}
		this.callButtonAnim(unlockcarsclose.gameObject);
		Unlockcarsactive = false;
		this.Popupsound();
		BlackScreenBG.AlphaValue = 0F;
		BlackScreenBG.Alphatime = 0.4f;
		BlackScreenBG.AlphFade();
		iTween.MoveTo(unlockcarsbg.gameObject,iTween.Hash("y",10.596,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeInExpo));
		iTween.MoveTo(unlockcarsbuy.gameObject,iTween.Hash("y",8.943,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeInExpo));
		iTween.MoveTo(unlockcarsclose.gameObject,iTween.Hash("y",12.622,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeInExpo));

	}
	/// <summary>
	/// Opens only from the tap page, so it cannot appear over the menu or upgrade page. The 0.5 s
	/// Invoke also clears the menu and upgrade flags.
	/// </summary>
	public void Ratemepopup1in(){
		if (TapPageActive) {
			Rateactive = true;
			TapPageActive = false;
			Rateme1.enabled = true;
			BlackCanvasBG.enabled = true;
			BlackScreenBG.AlphaValue = 0.9F;
			BlackScreenBG.Alphatime = 0.4f;
			BlackScreenBG.AlphFade();
			this.Popupsound ();
			this.Invoke ("deactiveupgradeandmenu", 0.5f);
			iTween.MoveTo (rateme1bg.gameObject, iTween.Hash ("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (ratesharebtn.gameObject, iTween.Hash ("y", 1.85, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (rateusbtn.gameObject, iTween.Hash ("y", 1.85, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (rateme1close.gameObject, iTween.Hash ("y", 4.3, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (rateme1bg.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (ratesharebtn.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (rateusbtn.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (rateme1close.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 2f, "easytype", iTween.EaseType.easeOutExpo));
		}
	}
	/// <summary>
	/// Returns to the tap page and disables BlackCanvasBG, which the other "out" methods leave
	/// enabled.
	/// </summary>
	public void Ratemepopup1out(){
		if (Rateactive) {
			TapPageActive = true;
			Rateactive = false;
			BlackCanvasBG.enabled = false;
			this.Popupsound();
			BlackScreenBG.AlphaValue = 0F;
			BlackScreenBG.Alphatime = 0.4f;
			BlackScreenBG.AlphFade();
			iTween.MoveTo(rateme1bg.gameObject,iTween.Hash("y",10.946,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(ratesharebtn.gameObject,iTween.Hash("y",8.9,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(rateusbtn.gameObject,iTween.Hash("y",8.9,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(rateme1close.gameObject,iTween.Hash("y",12.3,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
		}
	}
	/// <summary>
	/// Second rate-me variant; it follows the same tap-page rule and timing as the first.
	/// </summary>
	public void Ratemepopup2in(){
		if (TapPageActive) {
			Rateactive = true;
			TapPageActive = false;
			Rateme2.enabled = true;
			BlackCanvasBG.enabled = true;
			BlackScreenBG.AlphaValue = 0.9F;
			BlackScreenBG.Alphatime = 0.4f;
			BlackScreenBG.AlphFade();
			this.Popupsound ();
			this.Invoke ("deactiveupgradeandmenu", 0.5f);
			iTween.MoveTo (rateme2bg.gameObject, iTween.Hash ("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (rateme4btn.gameObject, iTween.Hash ("y", 1.35, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (rateme5btn.gameObject, iTween.Hash ("y", 1.35, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (rateme2close.gameObject, iTween.Hash ("y", 4.9, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (rateme2bg.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (rateme4btn.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (rateme5btn.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (rateme2close.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 2f, "easytype", iTween.EaseType.easeOutExpo));
		}
	}
	/// <summary>
	/// Same return to the tap page as Ratemepopup1out.
	/// </summary>
	public void Ratemepopup2out(){
		if (Rateactive) {
			TapPageActive = true;
			Rateactive = false;
			BlackCanvasBG.enabled = false;
			this.Popupsound();
			BlackScreenBG.AlphaValue = 0F;
			BlackScreenBG.Alphatime = 0.4f;
			BlackScreenBG.AlphFade();
			iTween.MoveTo(rateme2bg.gameObject,iTween.Hash("y",10.946,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(rateme4btn.gameObject,iTween.Hash("y",8.9,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(rateme5btn.gameObject,iTween.Hash("y",8.9,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(rateme2close.gameObject,iTween.Hash("y",12.3,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
		}
	}
	/// <summary>
	/// Third rate-me variant; Ratemepopup shows it on the eighth counted launch.
	/// </summary>
	public void Ratemepopup3in(){
		if (TapPageActive) {
			TapPageActive = false;
			Rateactive = true;
			Rateme3.enabled = true;
			BlackCanvasBG.enabled = true;
			this.Popupsound();
			BlackScreenBG.AlphaValue = 0.9F;
			BlackScreenBG.Alphatime = 0.4f;
			BlackScreenBG.AlphFade();
			this.Invoke ("deactiveupgradeandmenu", 0.5f);
			iTween.MoveTo (rateme3bg.gameObject, iTween.Hash ("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (rateme3btn.gameObject, iTween.Hash ("y", 1.85f, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo (ratemeclose3btn.gameObject, iTween.Hash ("y", 4.3, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (rateme3bg.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (rateme3btn.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom (ratemeclose3btn.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 2f, "easytype", iTween.EaseType.easeOutExpo));
		}
	}
	/// <summary>
	/// Same return to the tap page as the other two rate-me "out" methods.
	/// </summary>
	public void Ratemepopup3out(){
		if (Rateactive) {
			TapPageActive = true;
			Rateactive = false;
			BlackCanvasBG.enabled = false;
			this.Popupsound();
			BlackScreenBG.AlphaValue = 0F;
			BlackScreenBG.Alphatime = 0.4f;
			BlackScreenBG.AlphFade();
			iTween.MoveTo(rateme3bg.gameObject,iTween.Hash("y",10.946,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(rateme3btn.gameObject,iTween.Hash("y",8.9,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(ratemeclose3btn.gameObject,iTween.Hash("y",12.3,"time",0.5f,"delay",0.1f,"easytype",iTween.EaseType.easeOutExpo));

		}
	}
	#endregion 
	
	/// <summary>
	/// Goes straight to the menu page after a failed level, without the tap page. It hides the 2500
	/// badges and brings in only the coin and store controls and the fades. It then calls
	/// Upgradein, which passes its menu-page check and ends on the upgrade page. TapPageActive is
	/// left unchanged here.
	/// </summary>
	public void Fromlvlfail(){
		MenuPageActive = true;
		TapPage.enabled = false;
		MenuPage.enabled = true;
		frommenu = false;
		Menusign2500.SetActive (false);
		Menurate2500.SetActive (false);
		iTween.MoveTo (Menufreecoins.gameObject, iTween.Hash ("y", 6.561, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (MenuStore.gameObject, iTween.Hash ("y", 6.499, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Menucointext.gameObject, iTween.Hash ("y", 6.499, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		if (PlayerPrefs.GetInt (GameEnum.DailyBonus) < 7) {
			Dailybonusfade.AlphaValue = 1F;
			Dailybonusfade.Alphatime = 0.4f;
			Dailybonusfade.AlphFade ();
		}
		print (PlayerPrefs.GetInt (GameEnum.offercounts));
		if (PlayerPrefs.GetInt (GameEnum.offercounts) < 3) {
			Offerfade.AlphaValue = 1F;
			Offerfade.Alphatime = 0.4f;
			Offerfade.AlphFade ();
		}
		gameConfigs.mee.runActions(gameConfigs.MENU_page,-1);
		Upgradein();

	}
	/// <summary>
	/// Pays the rating reward once: on "false" it opens the store page, stores "true" and adds 2500
	/// coins, so 1000 becomes 3500. The second check then also passes in the same call, which dims
	/// the rate button to 0.3 and hides its badge.
	/// </summary>
	public void Ratemeout(){
		if (PlayerPrefs.GetString (GameEnum.Rateme) == "false") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.drparkingmania&hl=en");
			PlayerPrefs.SetString(GameEnum.Rateme,"true");
			TotalCoins = PlayerPrefs.GetInt (GameEnum.TotalCoins) + 2500;
			PlayerPrefs.SetInt (GameEnum.TotalCoins, TotalCoins);
			Totalscore.text =  PlayerPrefs.GetInt (GameEnum.TotalCoins).ToString();
		}
		if (PlayerPrefs.GetString (GameEnum.Rateme) == "true") {
			Ratefade.AlphaValue = 0.3F;
			Ratefade.Alphatime = 0.6f;
			Ratefade.AlphFade ();
			Menurate2500.SetActive (false);
		}
	}
	/// <summary>
	/// Steps a saved counter on each menu or upgrade visit and opens a popup at set counts: 3 shows
	/// the offer, 6 the store, 9 the gift box, and 12 resets the count to 0 and shows the
	/// unlock-cars popup. For example, a stored 2 becomes 3 and opens the offer zone. Each popup
	/// still applies its own conditions, so a count can pass without any popup appearing.
	/// </summary>
	public void Menucount(){
		menucounts = PlayerPrefs.GetInt (GameEnum.menucount);
		menucounts ++;
		PlayerPrefs.SetInt (GameEnum.menucount, menucounts);
		if (PlayerPrefs.GetInt (GameEnum.menucount) == 3) {
			this.Offerzonein();
			// Called whenever the count is 3, even when Offerzonein opened nothing.
			ImageSpriteChange.myScript.offerdisplay();
		}else if (PlayerPrefs.GetInt (GameEnum.menucount) == 6) {
			this.Storein();
		}else if (PlayerPrefs.GetInt (GameEnum.menucount) == 9) {
			this.Giftboxin();
		}else if (PlayerPrefs.GetInt (GameEnum.menucount) == 12) {
			PlayerPrefs.SetInt(GameEnum.menucount,0);
			this.Unlockcarsin();
		}else{
		
		}
	}

	/// <summary>
	/// Uses the saved launch count. A count of 1 with dayover set opens the daily bonus over the
	/// tap page. Otherwise, counts 3, 5 and 8 open the three rate-me variants while no rating is
	/// recorded, and count 8 also resets the launch count to 0. Each automatic popup sets the menu
	/// counter to 0, so the Menucount cycle starts again.
	/// </summary>
	public void Ratemepopup(){
		if (PlayerPrefs.GetInt (GameEnum.appopencount) == 1 && PlayerPrefs.GetInt ("dayover") == 1) {
			PlayerPrefs.SetInt (GameEnum.menucount, 0);
			FordailyBonus = true;
			this.DailyChallengein();
		}else{
				if (PlayerPrefs.GetInt (GameEnum.appopencount) == 3 && PlayerPrefs.GetString (GameEnum.Rateme) == "false") {
					PlayerPrefs.SetInt (GameEnum.menucount, 0);
					this.Ratemepopup1in();
				}
				if (PlayerPrefs.GetInt (GameEnum.appopencount) == 5 && PlayerPrefs.GetString (GameEnum.Rateme) == "false") {
					PlayerPrefs.SetInt (GameEnum.menucount, 0);
					this.Ratemepopup2in();
				}
				if (PlayerPrefs.GetInt (GameEnum.appopencount) == 8 && PlayerPrefs.GetString (GameEnum.Rateme) == "false") {
					PlayerPrefs.SetInt (GameEnum.menucount, 0);
					this.Ratemepopup3in();
					PlayerPrefs.SetInt (GameEnum.appopencount, 0);
				}
		}

	}

	/// <summary>
	/// Run only by name through Invoke, 0.5 s after the unlock-cars or rate-me popups open.
	/// </summary>
	private void deactiveupgradeandmenu(){
		Upgradeactive = false;
		MenuPageActive = false;
	}

	/// <summary>
	/// The clip plays at 0.7 of the source volume, and then the volume of the shared source, which
	/// also plays the music, is set to 0.1.
	/// </summary>
	void buttonsound(){
		Popaudio.PlayOneShot (Buttonaudio, 0.7f);
		Popaudio.volume = 0.1f;
	}
	/// <summary>
	/// One-shot at 0.7 scale, so its loudness follows the music volume set in Start, Upgradein and
	/// upgradeout.
	/// </summary>
	void Popupsound(){
		Popaudio.PlayOneShot (Popupaudio, 0.7f);
	}

}
