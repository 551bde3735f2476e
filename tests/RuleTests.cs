/*
 * Checks the branches the jobs rest on. These are how the launch and menu-visit counters pick
 * popups, refusals of claims and purchases, limits on car browsing, coin sums for failed and
 * repeated levels, where the menu opens after a failure, and how the command player reports lines
 * it cannot carry out. Each test sets saved counters or scene values directly, then relaunches or
 * presses buttons to reach the branch.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on, and the mended slips.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void Launch_popups_follow_the_app_open_count_and_keep_the_saved_values()
	{
		// A pending daily bonus (dayover 1) opens the daily page at launch instead of the tap
		// page. Closing it shows the tap page without the black backdrop.
		PlayerPrefs.SetInt("dayover", 1);
		Launch();
		Assert.True(menu.Dailypageactive);
		Assert.False(menu.TapPageActive);
		Press(menu.DailyChallengeout);
		Assert.True(menu.TapPageActive);
		Assert.False(menu.BlackCanvasBG.enabled);
		PlayerPrefs.SetInt(GameEnum.TotalCoins, 300);

		// Each launch raises appopencount by one until the eighth, which wraps it to 0. The rating
		// popup shows on opens 3, 5 and 8, and the eighth uses the third rating page.
		for (int open = 2; open <= 8; open++)
		{
			Launch();
			Assert.Equal(open == 8 ? 0 : open, PlayerPrefs.GetInt(GameEnum.appopencount));
			Assert.Equal("true", PlayerPrefs.GetString(GameEnum.Soundon));
			Assert.Equal("300", menu.Totalscore.text);
			Assert.Equal(open == 3 || open == 5 || open == 8, menu.Rateactive);
			Assert.False(menu.Dailypageactive);
		}
		Assert.True(menu.Rateme3.enabled);
		Assert.False(menu.Rateme2.enabled);
	}

	[Fact]
	public void Timed_popups_open_at_the_third_sixth_ninth_and_twelfth_menu_visit()
	{
		Launch();
		// Marking the game as rated keeps the rating popup away. Saving one less than the visit
		// and pressing MenuIn makes that visit: 3 shows the offer, 6 the store, 9 free coins and
		// 12 unlock-all, after which the count is 0.
		PlayerPrefs.SetString(GameEnum.Rateme, "true");
		foreach (var visit in new[] { 3, 6, 9, 12 })
		{
			PlayerPrefs.SetInt(GameEnum.menucount, visit - 1);
			Launch();
			Press(menu.MenuIn);
			Assert.Equal(visit == 3, menu.OfferPageActive);
			Assert.Equal(visit == 6, menu.Storepageactive);
			Assert.Equal(visit == 9, menu.FreePageActive);
			Assert.Equal(visit == 12, menu.Unlockcarsactive);
			Assert.False(menu.MenuPageActive);
		}
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnum.menucount));
	}

	[Fact]
	public void A_daily_claim_is_refused_until_the_countdown_has_run_out()
	{
		Launch();
		Press(menu.MenuIn);
		// A day-two claim made before day one is ignored. Claiming day one twice pays 500 only
		// once, and day two then shows empty and stays refused.
		Press(menu.Dailybonus2claim);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnum.DailyBonus));
		Press(menu.DailyChallengein);
		Press(menu.Dailybonus1claim);
		Press(menu.Dailybonus1claim);
		Press(menu.DailyChallengein);
		Assert.Same(garage.dailyemty, garage.dailybonus2.sprite);
		Press(menu.Dailybonus2claim);
		Assert.Equal(500, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnum.DailyBonus));
		Assert.Equal(0, PlayerPrefs.GetInt("dayover"));
		Assert.True(menu.Dailypageactive);
	}

	[Fact]
	public void A_car_dearer_than_the_coins_opens_the_store_and_the_arrows_stop_at_either_end()
	{
		// 4999 is one coin short of the second car's 5000 price, so unlocking fails and opens the
		// store over the garage.
		PlayerPrefs.SetInt(GameEnum.TotalCoins, 4999);
		Launch();
		Press(menu.MenuIn);
		Press(menu.Upgradein);
		// At the first car the previous arrow does nothing and fades to 0.2. Ten forward presses
		// stop at the tenth car, index 9.
		Press(garage.PrevCar);
		Assert.True(garage.AllCars[0].activeSelf);
		Assert.Equal(0.2f, Alpha(menu.Prevcar));
		Press(garage.NextCar);
		Press(garage.UnlockCar);
		Assert.Equal("false", PlayerPrefs.GetString("Unlockcar2"));
		Assert.Equal("4999", menu.Totalscore.text);
		Assert.True(menu.Storepageactive);
		Assert.False(menu.Upgradeactive);
		Assert.Equal("Menu", Engine.SceneName);
		Press(menu.Storeout);
		Assert.True(menu.Upgradeactive);
		for (int i = 0; i < 10; i++)
			Press(garage.NextCar);
		Assert.True(garage.AllCars[9].activeSelf);
		Assert.Single(garage.AllCars, car => car.activeSelf);
		Assert.Equal(0.2f, Alpha(menu.Nextcar));
		Assert.Equal(1f, Alpha(menu.Prevcar));
	}

	[Fact]
	public void A_timed_out_level_shows_no_stars_and_pays_for_speed_time_and_crashes()
	{
		Launch();
		ToLevel();
		// With no time left, three crashes and a top speed of 30.5, no stars show and speed reads
		// 30. The level number stays 1, and achievements 3 and 6 unlock but 9 does not.
		Type("Parking.timeretrylvl=true", "Parking.Countdowntime=0", "crash.crashcount=3", "PlayerPrefs.TopSpeed=30.5", "show Levelcomplete");
		var panel = Levelcomplete.mee;
		Assert.False(panel.star1.activeSelf || panel.star2.activeSelf || panel.star3.activeSelf);
		Assert.Equal("30", panel.HPLabel.text);
		Assert.Equal("450", panel.TotalCoinlabel.text);
		Assert.Equal("1", panel.LevelLabel.text);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnum.levelnumber));
		Assert.Contains("Ads: actions for LEVELFAIL_page", Log);
		Assert.Contains("unlock achievement AchievementIDs3", Log);
		Assert.Contains("unlock achievement AchievementIDs6", Log);
		Assert.DoesNotContain("AchievementIDs9", Log);
		Assert.Equal(3950, PlayerPrefs.GetInt(GameEnum.TotalCoins));
	}

	[Fact]
	public void Free_coins_page_opens_again_while_a_task_is_left()
	{
		Launch();
		Press(menu.MenuIn);
		Press(menu.Giftboxin);
		Press(garage.Youtubesub);
		Press(menu.Giftboxout);
		Press(menu.Giftboxin);
		Assert.True(menu.FreePageActive);
		Press(garage.googlelike);
		Assert.Contains("Google+: +1 button created", Log);
		Assert.Equal("5000", menu.Totalscore.text);
		Assert.Equal("true", PlayerPrefs.GetString(GameEnum.Googlepluse));
	}

	[Fact]
	public void Only_the_menu_load_right_after_a_failed_level_goes_to_the_garage()
	{
		Launch();
		PlayerPrefs.SetInt(GameEnum.menucount, 12);
		ToLevel();
		// A failed level sends the next menu load to the garage, but a won level after it returns
		// to the plain menu page.
		Type("Parking.crashretrylvl=true", "show Levelcomplete", "Levelcomplete.NextLvl");
		Assert.True(menu.Upgradeactive);
		Press(garage.UnlockCar);
		Type("Parking.nextlvl=true", "show Levelcomplete", "Levelcomplete.GoToHome");
		Assert.Equal("Menu", Engine.SceneName);
		Assert.True(menu.MenuPageActive);
		Assert.False(menu.Upgradeactive);
	}

	[Fact]
	public void A_second_won_level_adds_only_its_own_coins_to_the_all_time_total()
	{
		Launch();
		PlayerPrefs.SetInt(GameEnum.menucount, 12);
		// Each of the two levels pays 200 for 20 seconds left. The leaderboard receives the
		// running total, 200 and then 400.
		for (int level = 1; level <= 2; level++)
		{
			ToLevel();
			Type("Parking.nextlvl=true", "Parking.Countdowntime=20", "show Levelcomplete", "Levelcomplete.GoToHome");
		}
		Assert.Equal(400, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Assert.Equal(400, PlayerPrefs.GetInt(GameEnum.TotalAllCoins));
		Assert.Contains("Play Games: submit score 200 to LeaderboardID", Log);
		Assert.Contains("Play Games: submit score 400 to LeaderboardID", Log);
	}

	[Fact]
	public void The_player_answers_a_line_it_cannot_carry_out_and_goes_on()
	{
		Launch();
		// Each bad line is logged and the player goes on to the next one. Because GameTest fails
		// on any logged Exception, these must be plain messages.
		Type("Nothing.Here", "Menu.Nowhere", "Menu.currentlevel=x", "Levelcomplete.NextLvl", "Menu.MenuIn");
		Assert.Contains("No type Nothing", Log);
		Assert.Contains("No button Menu.Nowhere", Log);
		Assert.Contains("Can't set Menu.currentlevel to x", Log);
		Assert.Contains("No Levelcomplete in scene Menu", Log);
		Assert.True(menu.MenuPageActive);
	}
}
