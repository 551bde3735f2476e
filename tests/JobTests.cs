/*
 * Drives each player-facing job of the game: a test launches on fresh saved data, presses buttons
 * or types commands (each followed by five seconds of game time), then checks page flags, UI
 * state, PlayerPrefs values and logged lines. Where a test must see a state partway through a
 * change, it calls the button directly and steps time with Engine.Frame or Engine.Run instead of
 * Press. Values saved before Launch act as data left by an earlier session, because Launch clears
 * static fields but keeps the prefs file.
 */
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the game, started as the player starts it.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void Launch_writes_defaults_and_opens_the_menu_on_the_tap_page()
	{
		// Coins and top speed are saved before the first launch: the coin count survives to the
		// menu label, while the top speed is reset to 0.
		PlayerPrefs.SetInt(GameEnum.TotalCoins, 700);
		PlayerPrefs.SetFloat(GameEnum.TopSpeed, 9f);
		Launch();
		Assert.Equal("Menu", Engine.SceneName);
		Assert.Equal("true", PlayerPrefs.GetString(GameEnum.Soundon));
		Assert.Equal("false", PlayerPrefs.GetString("Unlockcar2"));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnum.appopencount));
		Assert.True(menu.TapPageActive);
		Assert.True(menu.TapPage.enabled);
		Assert.False(menu.MenuPage.enabled);
		var music = menu.GetComponent<AudioSource>();
		Assert.Same(menu.Menuaudio, music.clip);
		Assert.Equal(0.4f, music.volume);
		Assert.Equal("true", PlayerPrefs.GetString(GameEnum.googlesigninpop));
		Assert.Contains("Play Games: signed in", Log);
		Assert.Equal("700", menu.Totalscore.text);
		Assert.Equal(0f, PlayerPrefs.GetFloat(GameEnum.TopSpeed));
	}

	[Fact]
	public void Loading_shows_the_done_mark_then_opens_the_named_scene()
	{
		Launch();
		startapp.LoadLevel = "Menu";
		Application.LoadLevel("Loading");
		// Two frames let the Loading scene start, and the done mark is still hidden then. It
		// appears once 1.1 seconds have passed, and the scene named in startapp.LoadLevel opens
		// 0.5 seconds later.
		Engine.Frame();
		Engine.Frame();
		var loading = Player.Find<Loading>();
		Assert.False(loading.parkdonecanvas.enabled);
		Engine.Run(1.1f);
		Assert.True(loading.parkdonecanvas.enabled);
		Assert.False(loading.waitcanvas.enabled);
		Assert.Equal("Loading", Engine.SceneName);
		Engine.Run(0.5f);
		Assert.Equal("Menu", Engine.SceneName);
	}

	[Fact]
	public void MenuIn_opens_the_menu_page_and_counts_the_visit()
	{
		Launch();
		Press(menu.MenuIn);
		Assert.True(menu.MenuPageActive);
		Assert.False(menu.TapPageActive);
		Assert.True(menu.MenuPage.enabled);
		Assert.True(menu.Menurate2500.activeSelf);
		// The tap-to-play prompt is fully faded, and this first visit takes menucount from 0 to 1.
		Assert.Equal(0f, Alpha(menu.taptoplay));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnum.menucount));
	}

	[Fact]
	public void Settings_turn_the_sound_off_and_set_the_quality_until_the_next_launch()
	{
		Launch();
		Type("Menu.MenuIn", "Menu.Settingsin");
		Assert.True(menu.SettingsPageActive);
		// soundoff saves "false" and silences the listener, and qualitymids saves 2, which maps to
		// QualityLevel.Good.
		Type("ImageSpriteChange.soundoff", "ImageSpriteChange.qualitymids");
		Assert.Equal("false", PlayerPrefs.GetString(GameEnum.Soundon));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Same(garage.soundSpriteoffgreen, garage.SoundOffImage.sprite);
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnum.Quality));
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		Press(menu.Settingsout);
		Assert.True(menu.MenuPageActive);
		Assert.False(menu.SettingsPageActive);

		// Volume and quality are set away from the saved choices, so the relaunch below shows they
		// are restored from PlayerPrefs.
		AudioListener.volume = 1f;
		QualitySettings.currentLevel = QualityLevel.Fantastic;
		Launch();
		Assert.Equal(0f, AudioListener.volume);
		Assert.Same(garage.soundSpriteongray, garage.SoundOnImage.sprite);
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		Press(garage.soundon);
		Assert.Equal("true", PlayerPrefs.GetString(GameEnum.Soundon));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void Free_coins_pay_once_per_task()
	{
		Launch();
		Press(menu.MenuIn);
		Press(menu.Giftboxin);
		Assert.True(menu.FreePageActive);
		Assert.True(menu.FreecoinsPage.enabled);
		// Called without Press so time can be stepped by hand: the 2500 coins for the share arrive
		// between 0.9 and 1.1 seconds later.
		garage.Facebookshare();
		Assert.Contains("Share: share sheet opened", Log);
		Engine.Run(0.9f);
		Assert.Equal("0", menu.Totalscore.text);
		Engine.Run(0.2f);
		Assert.Equal("2500", menu.Totalscore.text);
		Assert.Equal("true", PlayerPrefs.GetString(GameEnum.FBShare));
		Assert.Same(garage.fbShare2, garage.fbshare.sprite);
		// A second share pays nothing and leaves 2500. The download task then pays its own 2500,
		// giving 5000.
		Press(garage.Facebookshare);
		Assert.Equal(2500, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Press(garage.gamedownstart);
		Assert.Contains("OpenURL: " + gameConfigs.menuAdClickLink, Log);
		Assert.Equal(5000, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Press(menu.Giftboxout);
		Assert.True(menu.MenuPageActive);
		Assert.False(menu.FreePageActive);
	}

	[Fact]
	public void Offers_show_the_current_offer_and_billing_answers_unpaid()
	{
		Launch();
		Press(menu.MenuIn);
		Press(menu.Offerzonein);
		Press(garage.offerdisplay);
		Assert.True(menu.OfferPageActive);
		Assert.Same(garage.offer1, garage.offer1image.sprite);
		// With no paid purchase, billing answers unpaid and no coins are granted.
		Press(menu.Offerbuy);
		Assert.Contains("GoogleIAB.purchaseProduct allSkus6: unpaid", Log);
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Press(menu.Offerzoneout);
		Assert.True(menu.MenuPageActive);
		// Raising offercounts to 2 moves the Offerbuy product from allSkus6 to allSkus7.
		PlayerPrefs.SetInt(GameEnum.offercounts, 2);
		Press(menu.Offerbuy);
		Assert.Contains("GoogleIAB.purchaseProduct allSkus7: unpaid", Log);
	}

	[Fact]
	public void Daily_bonus_pays_each_day_once_its_countdown_has_run_out()
	{
		Launch();
		Press(menu.MenuIn);
		Press(menu.DailyChallengein);
		Assert.True(menu.Dailypageactive);
		Assert.Same(garage.dailyactive, garage.dailybonus1.sprite);
		// The first claim pays 500 and moves DailyBonus from 1 to 2. It also closes the page and
		// starts a countdown that reads just under 24 hours.
		Press(menu.Dailybonus1claim);
		Assert.Equal("500", menu.Totalscore.text);
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnum.DailyBonus));
		Assert.Same(garage.climdone, garage.dailybonus1.sprite);
		Assert.False(menu.Dailypageactive);
		Assert.True(menu.MenuPageActive);
		Assert.Matches(@"^23:5\d:\d\d$", TimmerHandler.Instance.textMesh.text);

		// Saving the next bonus time one second in the past ends the countdown, so opening the
		// page sets dayover to 1.
		PlayerPrefs.SetString("nextdailybonus", System.DateTime.UtcNow.AddSeconds(-1).ToString("o"));
		Press(menu.DailyChallengein);
		Assert.Equal(1, PlayerPrefs.GetInt("dayover"));
		Press(garage.checkdailybonus);
		Assert.Same(garage.dailyactive, garage.dailybonus2.sprite);
		// The second claim pays 1000 on top of the first 500, moves DailyBonus to 3 and clears
		// dayover.
		Press(menu.Dailybonus2claim);
		Assert.Equal(1500, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnum.DailyBonus));
		Assert.Equal(0, PlayerPrefs.GetInt("dayover"));
		Press(menu.DailyChallengeout);

		// Opened over the garage, the daily page hides it and blocks the store button. Closing the
		// daily page returns to the garage, not the menu.
		Press(menu.Upgradein);
		Press(menu.DailyChallengein);
		Assert.False(menu.Upgradeactive);
		Press(menu.Storein);
		Assert.False(menu.Storepageactive);
		Press(menu.DailyChallengeout);
		Assert.True(menu.Upgradeactive);
	}

	[Fact]
	public void Store_asks_billing_for_each_pack_and_grants_nothing()
	{
		PlayerPrefs.SetInt(GameEnum.TotalCoins, 100);
		Launch();
		Press(menu.MenuIn);
		Press(menu.Storein);
		Assert.True(menu.Storepageactive);
		Assert.True(menu.Storepage.enabled);
		// Each of the six packs and the unlock-all button asks billing for its own product
		// (products 0 to 5 and 8). Every answer is unpaid, so the 100 coins stay.
		Press(menu.Buy1store);
		Press(menu.Buy2store);
		Press(menu.Buy3store);
		Press(menu.Buy4store);
		Press(menu.Buy5store);
		Press(menu.Buy6store);
		Press(menu.unlockcarsbuybtn);
		foreach (var sku in new[] { 0, 1, 2, 3, 4, 5, 8 })
			Assert.Contains("purchaseProduct allSkus" + sku + ": unpaid", Log);
		Assert.Equal("100", menu.Totalscore.text);
		Assert.Equal(100, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Press(menu.Storeout);
		Assert.True(menu.MenuPageActive);
	}

	[Fact]
	public void Garage_buys_a_car_and_drives_an_owned_one()
	{
		PlayerPrefs.SetInt(GameEnum.TotalCoins, 6000);
		Launch();
		Press(menu.MenuIn);
		Press(menu.Upgradein);
		Assert.True(menu.Upgradeactive);
		Assert.True(menu.Upgradepage.enabled);
		Press(garage.NextCar);
		Assert.True(garage.AllCars[1].activeSelf);
		Assert.False(garage.AllCars[0].activeSelf);
		Assert.Same(garage.cardetailsall[1], garage.cardetails.sprite);
		Assert.Same(garage.carbuyall[1], garage.carbuy.sprite);
		// The second car costs 5000 here: 6000 coins become 1000, the car is saved as unlocked,
		// and the buy sprite switches to the first one.
		Press(garage.UnlockCar);
		Assert.Equal("true", PlayerPrefs.GetString("Unlockcar2"));
		Assert.Equal("1000", menu.Totalscore.text);
		Assert.Equal(1000, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Assert.Same(garage.carbuyall[0], garage.carbuy.sprite);
		// Unlocking an owned car drives it. The call is made directly so each frame can be
		// checked: the next frame shows Loading, and CityGame follows within two seconds.
		garage.UnlockCar();
		Assert.Equal(2, menu.currentvehicle);
		Assert.Equal("CityGame", startapp.LoadLevel);
		Engine.Frame();
		Assert.Equal("Loading", Engine.SceneName);
		Engine.Run(2f);
		Assert.Equal("CityGame", Engine.SceneName);
	}

	[Fact]
	public void Unlock_all_cars_page_opens_and_closes()
	{
		Launch();
		Press(menu.MenuIn);
		Press(menu.Unlockcarsin);
		Assert.True(menu.Unlockcarsactive);
		Assert.True(menu.unlockpage.enabled);
		Assert.False(menu.MenuPageActive);
		Press(menu.Unlockcarsout);
		Assert.False(menu.Unlockcarsactive);
		Assert.True(menu.MenuPageActive);
	}

	[Fact]
	public void Rating_pays_once_and_dims_the_rate_button()
	{
		// Saved as 2, the open count becomes 3 on this launch, which is one of the launches that
		// show the rating popup.
		PlayerPrefs.SetInt(GameEnum.appopencount, 2);
		Launch();
		Assert.True(menu.Rateactive);
		Assert.True(menu.Rateme1.enabled);
		Press(menu.Ratemelink);
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=", Log);
		Press(menu.Ratemepopup1out);
		Assert.True(menu.TapPageActive);
		Assert.False(menu.Rateactive);
		// Closing the rating pays 2500 once, saves Rateme and dims the menu rate button to alpha
		// 0.3. A second close leaves the coins at 2500.
		Press(menu.Ratemeout);
		Assert.Equal("true", PlayerPrefs.GetString(GameEnum.Rateme));
		Assert.Equal("2500", menu.Totalscore.text);
		Assert.Equal(0.3f, Alpha(menu.MenuRateme));
		Press(menu.Ratemeout);
		Assert.Equal(2500, PlayerPrefs.GetInt(GameEnum.TotalCoins));
	}

	[Fact]
	public void Escape_opens_the_exit_page_and_Exitgame_quits()
	{
		Launch();
		// Escape is a typed key command, not a button, and it opens the exit page over the menu.
		Type("Menu.MenuIn", "Escape");
		Assert.True(menu.exitpageactive);
		Assert.True(menu.Exitpage.enabled);
		Assert.False(menu.MenuPageActive);
		Press(menu.Exitout);
		Assert.True(menu.MenuPageActive);
		Assert.False(menu.exitpageactive);
		Press(menu.Exitin);
		Assert.True(menu.exitpageactive);
		Press(menu.Exitgame);
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void Google_Play_Games_signs_out_and_in_and_shows_its_pages()
	{
		Launch();
		Press(menu.MenuIn);
		// The fresh launch signs in, so the button offers sign-out. Each SignIn press toggles
		// between the two states.
		Assert.Same(garage.signout, garage.signdisplay.sprite);
		Assert.False(menu.Menusign2500.activeSelf);
		Press(menu.SignIn);
		Assert.Contains("Play Games: signed out", Log);
		Assert.Same(garage.signin, garage.signdisplay.sprite);
		Press(menu.SignIn);
		Assert.Same(garage.signout, garage.signdisplay.sprite);
		Press(menu.Achievements);
		Press(menu.Leaderboards);
		Assert.Contains("Play Games: show achievements", Log);
		Assert.Contains("Play Games: show leaderboard LeaderboardID", Log);
	}

	[Fact]
	public void Share_and_more_games_open_the_share_sheet_and_developer_pages()
	{
		Launch();
		Press(menu.ShareAll);
		Press(menu.FBShare);
		Press(menu.MoreGames);
		// The menu's share and Facebook buttons both open the share sheet, and More Games opens a
		// developer page with one of two ids. The level-complete panel adds a third share and its
		// own developer ids.
		Assert.Equal(2, Log.Split("Share: share sheet opened").Length - 1);
		Assert.Matches(@"OpenURL: .*developer\?id=Sample%20Studio&|OpenURL: .*developer\?id=Demo%20Studio&", Log);
		ToLevel();
		Type("show Levelcomplete", "Levelcomplete.ShareLink", "Levelcomplete.MoreGames");
		Assert.Equal(3, Log.Split("Share: share sheet opened").Length - 1);
		Assert.Matches(@"OpenURL: .*developer\?id=Sample%20Studio%20(One|Two)&", Log);
	}

	[Fact]
	public void Back_from_a_level_opens_the_menu_or_after_a_failure_the_garage()
	{
		Launch();
		// With menucount at 12, the menu visit ToLevel makes does not land on a timed popup visit,
		// so the garage stays reachable.
		PlayerPrefs.SetInt(GameEnum.menucount, 12);
		ToLevel();
		Type("show Levelcomplete", "Levelcomplete.GoToHome");
		Assert.Equal("Menu", Engine.SceneName);
		Assert.True(menu.MenuPageActive);
		Assert.False(menu.TapPageActive);
		Assert.Contains("Ads: actions for MENU_page", Log);

		ToLevel();
		// With menucount at 5, the return to the menu is visit 6, which opens the store popup.
		// Closing it shows the garage, where a failed level (crashretrylvl) sends the player.
		PlayerPrefs.SetInt(GameEnum.menucount, 5);
		Type("Parking.crashretrylvl=true", "show Levelcomplete", "Levelcomplete.NextLvl");
		Assert.Equal("Menu", Engine.SceneName);
		Assert.True(menu.Storepageactive);
		Assert.False(menu.Upgradeactive);
		Press(menu.Storeout);
		Assert.True(menu.Upgradeactive);
		Assert.False(menu.MenuPageActive);
		Assert.True(menu.Upgradepage.enabled);
	}

	[Fact]
	public void Level_complete_adds_the_coins_shows_stars_and_reports_to_Play_Games()
	{
		Launch();
		ToLevel();
		// Twenty seconds left shows 200 and two crashes show 100, the top speed 12.4 reads 12, and
		// the total is 420. The level label shows the saved level number 1, which is then raised
		// to 2.
		Type("Parking.nextlvl=true", "Parking.Countdowntime=20", "crash.crashcount=2", "PlayerPrefs.TopSpeed=12.4", "Menu.currentlevel=3", "show Levelcomplete");
		var panel = Levelcomplete.mee;
		Assert.Equal("12", panel.HPLabel.text);
		Assert.Equal("200", panel.TRCoinlabel.text);
		Assert.Equal("100", panel.SDCoinlabel.text);
		Assert.Equal("420", panel.TotalCoinlabel.text);
		Assert.Equal("1", panel.LevelLabel.text);
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnum.levelnumber));
		Assert.True(panel.star1.activeSelf);
		Assert.True(panel.star2.activeSelf);
		Assert.False(panel.star3.activeSelf);
		Assert.Contains("Play Games: unlock achievement AchievementIDs0", Log);
		Assert.DoesNotContain("AchievementIDs1", Log);
		// The balance ends at 920, and the all-time total is 420, the same as the score submitted
		// to the leaderboard.
		Assert.Equal(920, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Assert.Equal(420, PlayerPrefs.GetInt(GameEnum.TotalAllCoins));
		Assert.Contains("Play Games: submit score 420 to LeaderboardID", Log);
		Assert.Contains("Ads: actions for LEVELCOMPLETE_page", Log);
		Assert.Equal(0.95f, Alpha(panel.Blackbg));

		PlayerPrefs.SetInt(GameEnum.menucount, 12);
		PlayerPrefs.SetInt(GameEnum.TotalCoins, 6000);
		Type("Levelcomplete.GoToHome");
		ToLevel();
		Type("Parking.nextlvl=true", "Menu.currentlevel=3", "show Levelcomplete");
		Assert.Contains("Play Games: unlock achievement AchievementIDs1", Log);
		Assert.Equal(6500 + int.Parse(Levelcomplete.mee.TotalCoinlabel.text), PlayerPrefs.GetInt(GameEnum.TotalCoins));

		Type("Levelcomplete.GoToHome");
		ToLevel();
		// With the Play Games handler cleared, the panel still opens and fills its labels.
		PlayGSHandler.Instance = null;
		Type("Parking.nextlvl=true", "Menu.currentlevel=3", "show Levelcomplete");
		Assert.Equal("2", Levelcomplete.mee.LevelLabel.text);
	}

	[Fact]
	public void Next_level_opens_the_game_and_replay_steps_back_a_level()
	{
		Launch();
		// The level label shows the saved level number 5, not Menu.currentlevel 6.
		PlayerPrefs.SetInt(GameEnum.levelnumber, 5);
		ToLevel();
		Type("Parking.nextlvl=true", "Menu.currentlevel=6", "show Levelcomplete");
		Assert.Equal("5", Levelcomplete.mee.LevelLabel.text);
		// NextLvl is called directly: it raises the stage popup flag and loads CityGame on the
		// very next frame, with no Loading scene as on the garage path.
		Levelcomplete.mee.NextLvl();
		Assert.True(menu.Stagepopup);
		Assert.Equal("CityGame", startapp.LoadLevel);
		Engine.Frame();
		Assert.Equal("CityGame", Engine.SceneName);

		// Replay steps Menu.currentlevel back from 6 to 5, hides the panel and stays in CityGame.
		Type("Parking.nextlvl=true", "show Levelcomplete", "Levelcomplete.Resetgame");
		Assert.Equal(5, menu.currentlevel);
		Assert.Equal("CityGame", Engine.SceneName);
		Assert.False(Player.Find<Levelcomplete>().gameObject.activeSelf);
	}
}
