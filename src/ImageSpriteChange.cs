/*
 * Drives a menu's settings and garage panel by swapping sprites on UI images to mirror sound,
 * graphics quality, social-reward and daily-bonus state, most of it read from and written back to
 * PlayerPrefs. Start resets the static counters, dims the previous-car arrow and calls
 * statuscheck, which restores the toggles from saved preferences. NextCar and PrevCar move the
 * static upgradecount index through cardetailsall, carbuyall and AllCars. UnlockCar either
 * launches the selected car or buys it with coins parsed from the menu's score text. The four
 * social buttons each start an action and, one second later, grant a one-off 2500-coin reward.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class ImageSpriteChange : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so the last instance to wake is the one other scripts reach through it.
	/// </summary>
	public static ImageSpriteChange myScript;
		

	public Image SoundOnImage;
	public Image SoundOffImage;
	public Image qualityHigh;
	public Image qualityMid;
	public Image qualityLow;
	public Image offer1image;
	public Image offer1buyimage;
	public Image cardetails;
	public Image carbuy;
	public Image fbshare;
	public Image youtube;
	public Image googlepluse;
	public Image GDownload;
	public Image dailybonus1;
	public Image dailybonus2;
	public Image dailybonus3;
	public Image dailybonus4;
	public Image dailybonus5;
	public Image dailybonus6;
	public Image signdisplay;

	public Sprite signin;
	public Sprite signout;

	public Sprite dailyactive;
	public Sprite dailyemty;
	public Sprite climdone;

	public Sprite soundSpriteongreen;
	public Sprite soundSpriteongray;
	public Sprite soundSpriteoffgreen;
	public Sprite soundSpriteoffgray;


	public Sprite qualityHighgreen;
	public Sprite qualityHighgray;
	public Sprite qualityMidgreen;
	public Sprite qualityMidgray;
	public Sprite qualityLowgreen;
	public Sprite qualityLowgray;
	
	public Sprite offer1;
	public Sprite offer2;
	public Sprite offer3;
	public Sprite offer4;
	
	public Sprite offer1buy;
	public Sprite offer2buy;
	public Sprite offer3buy;
	public Sprite offer4buy;
	
	public Sprite fbShare1;
	public Sprite fbShare2;

	public Sprite youtube1;
	public Sprite youtube2;

	public Sprite Gplus1;
	public Sprite Gplus2;

	public Sprite Gamedown1;
	public Sprite Gamedown2;
	
	public Sprite[] cardetailsall;

	public Sprite[] carbuyall;
	
	public GameObject[] AllCars;

	/// <summary>
	/// Coin cost per car, indexed like AllCars by upgradecount.
	/// </summary>
	public int[] Carprice;
	public static int soundnum=0;
	/// <summary>
	/// Chooses which of the four offer sprite pairs offerdisplay shows; Start sets it to 1.
	/// </summary>
	public static int offercount=0;
	/// <summary>
	/// Index of the car shown in the garage, kept between 0 and 9 by NextCar and PrevCar; Start
	/// resets it to 0.
	/// </summary>
	public static int upgradecount=0;
	int carcount;
	int totalcoins;

	bool allcoins;
	Vector3 scaleValue;
	Vector3 newScaleValue;
	
	AlphaScript nextfade;
	AlphaScript prevfade;

	void Awake(){
		myScript = this;
	}
	void Start () {
		// These statics are reset on every Start, so a reloaded menu always opens on the first car
		// and first offer.
		soundnum=1;
		offercount=1;
		upgradecount=0;
		// Sets the sound sprites from the static flag first; statuscheck below overwrites them
		// when the Soundon preference is exactly "true" or "false".
		if(ImageSpriteChangelvlcomplete.sound){
		SoundOnImage.GetComponent<Image>().sprite = soundSpriteongreen;
			SoundOffImage.GetComponent<Image>().sprite = soundSpriteoffgray;
		}else{
			SoundOnImage.GetComponent<Image>().sprite = soundSpriteongray;
			SoundOffImage.GetComponent<Image>().sprite = soundSpriteoffgreen;

		}

		// Menu.mee must already be set when Start runs, since both arrow fades are fetched through
		// it.
		nextfade = Menu.mee.Nextcar.GetComponent<AlphaScript>();
		prevfade = Menu.mee.Prevcar.GetComponent<AlphaScript>();
		// upgradecount was just set to 0, so this always dims the previous-car arrow to 0.2 alpha:
		// there is no earlier car.
		if (upgradecount == 0)
        {
			prevfade.AlphaValue = 0.2f;
			prevfade.Alphatime = 0.6f;
			prevfade.AlphFade();
         }
		statuscheck();
	
	}
	

	void Update () {

		// Checked every frame, so the sign-in sprite follows a sign-in or sign-out without any
		// callback.
		if(PlayGameServices.isSignedIn()){
			signdisplay.GetComponent<Image>().sprite=signout;
				// Once signed in, the Menusign2500 object is hidden.
				Menu.mee.Menusign2500.SetActive(false);
		}else{
				signdisplay.GetComponent<Image>().sprite=signin;
		}
	
	}
	
	/// <summary>
	/// Pulses a button: it grows by 0.055 on x and y over 0.1 s, then a second tween starting 0.05
	/// s later returns it to the scale captured here.
	/// </summary>
	public void callButtonAnim(GameObject obj){
		
		scaleValue = obj.transform.localScale;
		// Adds 0.055 to x and y; z stays as it is.
		newScaleValue = scaleValue + new Vector3(0.055f,0.055f,0f);
		iTween.ScaleTo(obj, iTween.Hash("scale", newScaleValue , "time",0.1f   , "easetype", iTween.EaseType.easeOutBack));
		iTween.ScaleTo(obj, iTween.Hash("scale", scaleValue , "time",0.1f  ,"delay",0.05f , "easetype", iTween.EaseType.linear));
	}
	
	//Sound
	public void soundoff(){
		
		// Acts only when the preference is exactly "true"; any other stored value leaves sound,
		// flag and sprites as they are. soundon mirrors this for "false".
		if (PlayerPrefs.GetString (GameEnum.Soundon) == "true") {
			
			callButtonAnim(Menu.mee.soundoffgray.gameObject);
			AudioListener.volume = 0;
			PlayerPrefs.SetString (GameEnum.Soundon, "false");
			ImageSpriteChangelvlcomplete.sound = false;
			SoundOnImage.GetComponent<Image>().sprite = soundSpriteongray;
			SoundOffImage.GetComponent<Image>().sprite = soundSpriteoffgreen;
			
		} 
		
	}
	
	public void soundon(){
		
		if (PlayerPrefs.GetString (GameEnum.Soundon) == "false") {
			
			callButtonAnim(Menu.mee.soundongreen.gameObject);
			ImageSpriteChangelvlcomplete.sound = true;
			PlayerPrefs.SetString(GameEnum.Soundon,"true");
			AudioListener.volume = 1;
			SoundOnImage.GetComponent<Image>().sprite = soundSpriteongreen;
			SoundOffImage.GetComponent<Image>().sprite = soundSpriteoffgray;

		}
	}
	
	
	//Quality
	
	public void qualityhighs(){
		
		callButtonAnim(qualityHigh.gameObject);
		QualitySettings.currentLevel = QualityLevel.Fantastic;
		qualityHigh.GetComponent<Image>().sprite = qualityHighgreen;
		qualityMid.GetComponent<Image>().sprite = qualityMidgray;
		qualityLow.GetComponent<Image>().sprite = qualityLowgray;
		PlayerPrefs.SetInt (GameEnum.Quality,1);

	}
	
	public void qualitymids(){
		
		callButtonAnim(qualityMid.gameObject);
		QualitySettings.currentLevel = QualityLevel.Good;
		qualityHigh.GetComponent<Image>().sprite = qualityHighgray;
		qualityMid.GetComponent<Image>().sprite = qualityMidgreen;
		qualityLow.GetComponent<Image>().sprite = qualityLowgray;
		PlayerPrefs.SetInt (GameEnum.Quality,2);

	}
		
	public void qualitylows(){
		
		callButtonAnim(qualityLow.gameObject);
		QualitySettings.currentLevel = QualityLevel.Fastest;
		qualityHigh.GetComponent<Image>().sprite = qualityHighgray;
		qualityMid.GetComponent<Image>().sprite = qualityMidgray;
		qualityLow.GetComponent<Image>().sprite = qualityLowgreen;
		PlayerPrefs.SetInt (GameEnum.Quality,3);

	}
	
	//Offers
	
	public void offerdisplay(){
		
		// offercount 1 to 4 selects the matching offer and buy sprites; any other value leaves
		// both images unchanged.
		if(offercount==1){
			offer1image.GetComponent<Image>().sprite=offer1;
			offer1buyimage.GetComponent<Image>().sprite=offer1buy;
		}
		if(offercount==2){		
			offer1image.GetComponent<Image>().sprite=offer2;	
			offer1buyimage.GetComponent<Image>().sprite=offer2buy;
		}
		if(offercount==3){
			offer1image.GetComponent<Image>().sprite=offer3;	
			offer1buyimage.GetComponent<Image>().sprite=offer3buy;
		}
		if(offercount==4){
			offer1image.GetComponent<Image>().sprite=offer4;
			offer1buyimage.GetComponent<Image>().sprite=offer4buy;
		}
		
	}
	
	//NextCar
	
	public void NextCar(){
		// The loop body runs once per call: z is set to upgradecount, and after z++ it is one past
		// the old index, which is never below the index after a step of at most one.
		for(int z=-1;z<upgradecount;z++){

			callButtonAnim(Menu.mee.Nextcar.gameObject);
			z=upgradecount;
		// Steps forward only while a later car exists (index 9 is the last) and the menu's
		// Upgradeactive flag is on.
		if (upgradecount<9 && Menu.mee.Upgradeactive) {
				upgradecount++;


				cardetails.GetComponent<Image>().sprite=cardetailsall[upgradecount];
				// Unlock keys are 1-based: index 3 reads "Unlockcar4". Only "false" shows the
				// car's buy sprite; any other value, a missing key included, shows carbuyall[0].
				if(PlayerPrefs.GetString("Unlockcar"+(upgradecount+1))=="false"){
				carbuy.GetComponent<Image>().sprite=carbuyall[upgradecount];}else{
				carbuy.GetComponent<Image>().sprite=carbuyall[0];
				}

			
				// Moving forward means a previous car now exists, so the previous arrow is brought
				// back to full alpha.
				prevfade.AlphaValue = 1f;
				prevfade.Alphatime = 0.6f;
				prevfade.AlphFade();

				// Shows the new car and hides its neighbours: stepping 3 to 4 activates AllCars[4]
				// and deactivates [3] and [5]. AllCars needs at least 10 entries.
				AllCars[upgradecount].gameObject.SetActive(true);
				AllCars[upgradecount-1].gameObject.SetActive(false);
				
				if(upgradecount<9){
					AllCars[upgradecount+1].gameObject.SetActive(false);
				}

			}
			// Reaching index 9 dims the next arrow to 0.2 alpha.
			if (upgradecount == 9)
			{
				nextfade.AlphaValue = 0.2f;
				nextfade.Alphatime = 0.6f;
				nextfade.AlphFade();
			} 
			
		}
	}
	
	
	//PrevCar
	
	public void PrevCar(){
		for(int z=-1;z<upgradecount;z++){

			callButtonAnim(Menu.mee.Prevcar.gameObject);
			z=upgradecount;
		// Mirror of NextCar: steps back only above index 0 and with Upgradeactive on, then
		// restores the next arrow and hides the cars on both sides.
		if (upgradecount > 0&& Menu.mee.Upgradeactive) {
				upgradecount--;

			
				cardetails.GetComponent<Image>().sprite=cardetailsall[upgradecount];
				if(PlayerPrefs.GetString("Unlockcar"+(upgradecount+1))=="false"){
					carbuy.GetComponent<Image>().sprite=carbuyall[upgradecount];}else{
					carbuy.GetComponent<Image>().sprite=carbuyall[0];
				}
			

				nextfade.AlphaValue = 1f;
				nextfade.Alphatime = 0.6f;
				nextfade.AlphFade();

				AllCars[upgradecount].gameObject.SetActive(true);
				AllCars[upgradecount+1].gameObject.SetActive(false);
				
				if(upgradecount>0){
					AllCars[upgradecount-1].gameObject.SetActive(false);
				}

 
			}
			// Reaching index 0 dims the previous arrow to 0.2 alpha.
			if (upgradecount == 0)
			{
				prevfade.AlphaValue = 0.2f;
				prevfade.Alphatime = 0.6f;
				prevfade.AlphFade();
			} 
		}
	  }
	
	public void UnlockCar(){
		// As in NextCar, the body runs once; z equals upgradecount inside it, so the
		// z==upgradecount tests below always hold.
		for(int z=-1;z<upgradecount;z++){
			
			callButtonAnim(Menu.mee.Equip.gameObject);
			z=upgradecount;
			carcount=Carprice[upgradecount];

			// The coin balance is parsed from the score text rather than read from PlayerPrefs;
			// unparsable text gives 0.
			int.TryParse(Menu.mee.Totalscore.text,out totalcoins);

			// An unlocked car is launched: currentvehicle is stored 1-based, the destination scene
			// name is left in startapp.LoadLevel, and the Loading scene opens.
			if(z==upgradecount&&PlayerPrefs.GetString("Unlockcar"+(z+1))=="true"&& Menu.mee.Upgradeactive){
				
				Menu.mee.currentvehicle=z+1;
				
				startapp.LoadLevel ="CityGame";
				
				Application.LoadLevel("Loading");
				
			}
			
			
			
			else if(z==upgradecount&&Carprice[upgradecount]<=totalcoins&&PlayerPrefs.GetString("Unlockcar"+(z+1))=="false"){
				print(PlayerPrefs.GetString("Unlockcar"+(z+1)));
				PlayerPrefs.SetString("Unlockcar"+(z+1),"true");
				
				totalcoins=totalcoins-Carprice[upgradecount];
				Menu.mee.Totalscore.text =  totalcoins.ToString();
				PlayerPrefs.SetInt(GameEnum.TotalCoins,totalcoins);
				
				// Shrinks the buy button; carunlock runs 0.3 s later to grow it back and swap in
				// the unlocked sprite.
				iTween.ScaleTo(carbuy.gameObject, iTween.Hash("x", 0.1f, "y", 0.1f,
				                                               "time", 0.4f, "delay", 0.0f, "easytype", iTween.EaseType.easeOutExpo));
				Invoke("carunlock",0.3f);
				
			}else{
				Menu.mee.Storein();
			}
		}
	}
	
	/// <summary>
	/// Scales the buy button back to 0.8 and shows carbuyall[0], the sprite used for cars already
	/// unlocked.
	/// </summary>
	void carunlock(){
		iTween.ScaleTo(carbuy.gameObject, iTween.Hash("x", 0.8f, "y", 0.8f,
		                                               "time", 0.5f, "delay", 0f, "easytype", iTween.EaseType.easeOutExpo));
		carbuy.GetComponent<Image>().sprite=carbuyall[0];
		
	}
	
	//Sharegarme
	
	
	void statuscheck() {
		// Each social reward already claimed ("true") gets its done sprite; any other value leaves
		// the image's existing sprite.
		if(PlayerPrefs.GetString(GameEnum.FBShare)=="true"){
			fbshare.GetComponent<Image>().sprite=fbShare2;
		}
		if(PlayerPrefs.GetString(GameEnum.Youtube)=="true"){
			youtube.GetComponent<Image>().sprite=youtube2;
		}
		if(PlayerPrefs.GetString(GameEnum.Googlepluse)=="true"){
			googlepluse.GetComponent<Image>().sprite=Gplus2;
		}
		if(PlayerPrefs.GetString(GameEnum.GDown)=="true"){
			GDownload.GetComponent<Image>().sprite=Gamedown2;
		}

		// With a Soundon value other than "true" or "false", neither branch runs and the volume
		// and sprites set in Start stay.
		if(PlayerPrefs.GetString (GameEnum.Soundon) == "true"){
			AudioListener.volume=1;
			SoundOnImage.GetComponent<Image>().sprite = soundSpriteongreen;
			SoundOffImage.GetComponent<Image>().sprite = soundSpriteoffgray;
		}
		if(PlayerPrefs.GetString(GameEnum.Soundon)=="false"){
			AudioListener.volume=0;
			SoundOnImage.GetComponent<Image>().sprite = soundSpriteongray;
			SoundOffImage.GetComponent<Image>().sprite = soundSpriteoffgreen;
		}

		print (PlayerPrefs.GetInt(GameEnum.Quality) + "ff");
		// A missing Quality key reads as 0 and falls through to low quality. Each handler also
		// pulses its button and saves the level again.
		if(PlayerPrefs.GetInt(GameEnum.Quality)==1){
			qualityhighs();
		}
		else if(PlayerPrefs.GetInt(GameEnum.Quality)==2){
			qualitymids();
		}else{
			qualitylows();
		}
	}
	
	public void Facebookshare(){
		if(PlayerPrefs.GetString(GameEnum.FBShare)=="false" && !IsInvoking("fbsharestart")){
			GameConfigs2015.share();
			callButtonAnim(fbshare.gameObject);
			// The coin reward is granted 1 s later, whatever the share call returned. Until then
			// IsInvoking blocks a second tap; after it the "true" flag does, and a missing key
			// never passes the check.
			Invoke("fbsharestart",1);
		}
	}
	
	/// <summary>
	/// Same one-shot pattern as the share reward: the URL opens at once and youtubestart pays out a
	/// second later.
	/// </summary>
	public void Youtubesub(){
		if(PlayerPrefs.GetString(GameEnum.Youtube)=="false" && !IsInvoking("youtubestart")){
			
			callButtonAnim(youtube.gameObject);
			Application.OpenURL("https://www.youtube.com/channel/YOUR_CHANNEL_ID");
			Invoke("youtubestart",1);
		}
	}
	
	/// <summary>
	/// Creates the plus buttons, then googlestart pays the reward a second later.
	/// </summary>
	public void googlelike(){
		if(PlayerPrefs.GetString(GameEnum.Googlepluse)=="false" && !IsInvoking("googlestart")){
			PlusButtonsAPIExample.mee.CreatePlusButtons ();
			callButtonAnim(googlepluse.gameObject);
			Invoke("googlestart",1);
		}
	}
	
	/// <summary>
	/// Opens the link held in gameConfigs.menuAdClickLink; gdownstart pays the reward a second
	/// later.
	/// </summary>
	public void gamedownstart(){
		if(PlayerPrefs.GetString(GameEnum.GDown)=="false" && !IsInvoking("gdownstart")){
			Application.OpenURL(gameConfigs.menuAdClickLink);
			callButtonAnim(GDownload.gameObject);
			Invoke("gdownstart",1);
		}
	}
	
	
	/// <summary>
	/// Each of the four reward handlers adds 2500 to the saved total, refreshes the score text from
	/// it, shows the done sprite and saves the "true" flag that blocks another claim.
	/// </summary>
	void fbsharestart(){
		PlayerPrefs.SetInt(GameEnum.TotalCoins,PlayerPrefs.GetInt(GameEnum.TotalCoins)+2500);
		Menu.mee.Totalscore.text =  PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
		fbshare.GetComponent<Image>().sprite=fbShare2;
		PlayerPrefs.SetString(GameEnum.FBShare,"true");
	}
	
	void youtubestart(){
		
		PlayerPrefs.SetInt(GameEnum.TotalCoins,PlayerPrefs.GetInt(GameEnum.TotalCoins)+2500);
		Menu.mee.Totalscore.text =  PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
		youtube.GetComponent<Image>().sprite=youtube2;
		PlayerPrefs.SetString(GameEnum.Youtube,"true");
	}
	
	void googlestart(){
		
		PlayerPrefs.SetInt(GameEnum.TotalCoins,PlayerPrefs.GetInt(GameEnum.TotalCoins)+2500);
		Menu.mee.Totalscore.text =  PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
		googlepluse.GetComponent<Image>().sprite=Gplus2;
		PlayerPrefs.SetString(GameEnum.Googlepluse,"true");
	}
	
	void gdownstart(){
		
		PlayerPrefs.SetInt(GameEnum.TotalCoins,PlayerPrefs.GetInt(GameEnum.TotalCoins)+2500);
		Menu.mee.Totalscore.text =  PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
		GDownload.GetComponent<Image>().sprite=Gamedown2;
		PlayerPrefs.SetString(GameEnum.GDown,"true");
	}
	
	
	/// <summary>
	/// GameEnum.DailyBonus holds the current day, 1 to 6; other values change nothing. Days before
	/// it get the claimed sprite; the current day is active when "dayover" is 1, otherwise empty.
	/// </summary>
	public void checkdailybonus(){
		// Day 1 is only ever marked active, whatever "dayover" holds.
		if(PlayerPrefs.GetInt(GameEnum.DailyBonus)==1){
			dailybonus1.GetComponent<Image>().sprite=dailyactive;
		}
		if(PlayerPrefs.GetInt(GameEnum.DailyBonus)==2){
			if(PlayerPrefs.GetInt("dayover")==1){
				dailybonus2.GetComponent<Image>().sprite=dailyactive;
				
			}else{
				dailybonus2.GetComponent<Image>().sprite=dailyemty;
			}
			dailybonus1.GetComponent<Image>().sprite=climdone;
		}
		if(PlayerPrefs.GetInt(GameEnum.DailyBonus)==3){
			if(PlayerPrefs.GetInt("dayover")==1){
				dailybonus3.GetComponent<Image>().sprite=dailyactive;
			}else{
				// While the day is not over, the timer text's x is moved to 2.1 after 0.2 s; days
				// 4, 5 and 6 use 4.2, 6.3 and 8.3.
				iTween.MoveTo(TimmerHandler.Instance.textMesh.gameObject, iTween.Hash("x", 2.1f,
				                                                                       "time", 0.01f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
				print(TimmerHandler.Instance.textMesh.transform.position.x);
				dailybonus3.GetComponent<Image>().sprite=dailyemty;
			}
			dailybonus1.GetComponent<Image>().sprite=climdone;
			dailybonus2.GetComponent<Image>().sprite=climdone;
		}
		if(PlayerPrefs.GetInt(GameEnum.DailyBonus)==4){
			if(PlayerPrefs.GetInt("dayover")==1){
				dailybonus4.GetComponent<Image>().sprite=dailyactive;
			}else{
				iTween.MoveTo(TimmerHandler.Instance.textMesh.gameObject, iTween.Hash("x", 4.2f,
				                                                                      "time", 0.01f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
				dailybonus4.GetComponent<Image>().sprite=dailyemty;
			}
			// Day 4: days 1 to 3 are shown as claimed.
			dailybonus1.GetComponent<Image>().sprite=climdone;
			dailybonus2.GetComponent<Image>().sprite=climdone;
			dailybonus3.GetComponent<Image>().sprite=climdone;
		}
		if(PlayerPrefs.GetInt(GameEnum.DailyBonus)==5){
			if(PlayerPrefs.GetInt("dayover")==1){
				dailybonus5.GetComponent<Image>().sprite=dailyactive;
			}else{
				iTween.MoveTo(TimmerHandler.Instance.textMesh.gameObject, iTween.Hash("x", 6.3f,
				                                                                      "time", 0.01f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
				dailybonus5.GetComponent<Image>().sprite=dailyemty;
			}
			dailybonus1.GetComponent<Image>().sprite=climdone;
			dailybonus2.GetComponent<Image>().sprite=climdone;
			dailybonus3.GetComponent<Image>().sprite=climdone;
			dailybonus4.GetComponent<Image>().sprite=climdone;
		}
		if(PlayerPrefs.GetInt(GameEnum.DailyBonus)==6){
			if(PlayerPrefs.GetInt("dayover")==1){
				dailybonus6.GetComponent<Image>().sprite=dailyactive;
			}else{
				iTween.MoveTo(TimmerHandler.Instance.textMesh.gameObject, iTween.Hash("x", 8.3f,
				                                                                      "time", 0.01f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
				dailybonus6.GetComponent<Image>().sprite=dailyemty;
			}
			// Day 6: days 1 to 5 are shown as claimed.
			dailybonus1.GetComponent<Image>().sprite=climdone;
			dailybonus2.GetComponent<Image>().sprite=climdone;
			dailybonus3.GetComponent<Image>().sprite=climdone;
			dailybonus4.GetComponent<Image>().sprite=climdone;
			dailybonus5.GetComponent<Image>().sprite=climdone;
		}
	}
	
}
