/*
 * Each test loads a scene with chosen prefs through Play, drives it with click, key, hit, axis and
 * wait commands through Do, and then checks objects, texts, prefs and the loaded scene. The Game
 * constructor deletes the prefs file before each test, so a test starts only from the prefs it
 * sets, but within one test they carry across later Play calls. Waits run game time, so each
 * asserted timing, such as an ad within half a second of a click, depends on those exact wait
 * lengths.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each job in JOBS.md, played from the example's scenes.</summary>
public class JobTests : Game
{
	[Fact]
	public void MainMenuOpensRateAndExitDialogsPlaysAndMovesTheCamera()
	{
		// A ShowRateDialog count of 2 is enough for the rate dialog to appear on load.
		Play("MainMenu", ("ShowRateDialog", 2));
		Assert.True(Shown("RateUsDialogue"));
		Do("click MainMenu LaterButtonClicked");
		Assert.False(Shown("RateUsDialogue"));
		// The Escape key prints a line containing shows and opens the exit dialog.
		Assert.Contains(" shows", Do("key Escape"));
		Assert.True(Shown("ExitDialogue"));
		Do("click MainMenu noButtonClicked", "click Camera move_3", "wait 1");
		Assert.False(Shown("ExitDialogue"));
		// move_3 takes the camera to x -8, to one decimal place, within one second of game time.
		Assert.Equal(-8, Obj("Camera").transform.position.x, 1);
		Do("click MainMenu PlayButtonClicked");
		Assert.Equal("BusSelection", Scene);
	}

	[Fact]
	public void EnvironmentScreenBuysWithCashAndLoadsTheChosenRoute()
	{
		Play("BusSelection", ("UserCash", 2500));
		Do("click EnvSelection RightButtonClicked");
		Assert.True(Shown("Bus6"));
		Assert.True(Shown("locked"));
		// The second slot shows Bus6, locked at 2000XP; with 2500 cash, buying leaves 500 in
		// UserCash and in the Cash text.
		Assert.Equal("2000XP", Text("BusPrice"));
		Do("click EnvSelection SelectButtonClicked");
		Assert.True(Shown("BuyDialog"));
		Do("click EnvSelection YesButtonClickedBuyDialog");
		// The purchase is stored under Env2Status1, while the store screen in the next test uses
		// Env2Status for its second slot.
		Assert.Equal(1, Pref("Env2Status1"));
		Assert.Equal(500, Pref("UserCash"));
		Assert.Equal("500", Text("Cash"));
		// Selecting the now unlocked slot loads demoForest, which shows Bus2.
		Do("click EnvSelection SelectButtonClicked");
		Assert.Equal("demoForest", Scene);
		Assert.True(Shown("Bus2"));
	}

	[Fact]
	public void StoreScreenUnlockAllStaysLockedUnpaidAndCashBuysAndSelects()
	{
		Play("EnvSelectNew", ("UserCash", 2500));
		Do("click EnvSelection RightButtonClicked");
		// Right from the first slot hides Env1 and left brings it back, so only the current slot's
		// object is shown.
		Assert.False(Shown("Env1"));
		Do("click EnvSelection LeftButtonClicked");
		Assert.True(Shown("Env1"));
		Assert.False(Shown("Env2"));
		Do("click EnvSelection RightButtonClicked");
		Assert.True(Shown("Env2"));
		// This screen writes prices as 2000 XPs, where the bus screen writes 2000XP.
		Assert.Equal("2000 XPs", Text("BusPrice"));
		// Unlock-all without a finished payment prints not paid, leaving Env2Status at 0 and the
		// lock shown.
		Assert.Contains("not paid", Do("click EnvSelection unlockAllButtonClicked"));
		Assert.Equal(0, Pref("Env2Status"));
		Assert.True(Shown("locked"));
		// Buying for 2000 from 2500 leaves 500, and selecting the bought slot then stores 2 in
		// SelectedEnv and loads LevelSelection.
		Do("click EnvSelection SelectButtonClicked", "click EnvSelection YesButtonClickedBuyDialog");
		Assert.Equal(1, Pref("Env2Status"));
		Assert.Equal(500, Pref("UserCash"));
		Do("click EnvSelection SelectButtonClicked");
		Assert.Equal(2, Pref("SelectedEnv"));
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void LevelSelectionShowsLocksAndPlaysAnUnlockedLevel()
	{
		// With totalLevels 3, lock 3 is hidden and lock 4 shown, so levels up to totalLevels are
		// open.
		Play("LevelSelection", ("totalLevels", 3));
		Assert.False(Shown("Lock3"));
		Assert.True(Shown("Lock4"));
		// The button argument counts from zero: argument 4 shows LevelImage5 and argument 2 shows
		// LevelImage3, and Play appears only for an open level.
		Do("click LevelSelection LevelButtonClicked 4");
		Assert.True(Shown("LevelImage5"));
		Assert.False(Shown("Play"));
		Do("click LevelSelection LevelButtonClicked 2");
		Assert.True(Shown("LevelImage3"));
		Assert.False(Shown("LevelImage5"));
		Assert.True(Shown("Play"));
		// Play shows PleaseWait, an AdMob interstitial within 0.5 s and TrafficRacer by 0.9 s,
		// with CurrentLevel 3 for argument 2.
		Do("click LevelSelection playbtnclick");
		Assert.True(Shown("PleaseWait"));
		Assert.Contains("AdMob: interstitial shows", Do("wait 0.5"));
		Do("wait 0.4");
		Assert.Equal("TrafficRacer", Scene);
		Assert.Equal(3, Pref("CurrentLevel"));
	}

	[Fact]
	public void ObjectiveOkStartsTheCountdownButtonsAndTraffic()
	{
		Play("TrafficRacer");
		Assert.False(Shown("PauseButton"));
		// After OK and 1.5 s the countdown reads 1 : 28, and the five game buttons, hidden before,
		// appear.
		Do("click GamePlay ObjectiveOkButtonClicked", "wait 1.5");
		Assert.False(Shown("ObjectiveDialog"));
		Assert.Equal("1 : 28", Text("Time"));
		Assert.All(new[] { "LeftButton", "RightButton", "MissileButton", "PauseButton", "HeadLightButton" }, b => Assert.True(Shown(b)));
		// Traffic is moving by then: the first car of either tag has a larger x a tenth of a
		// second later.
		var car = Tagged("SmallTraffic").Concat(Tagged("HeavyTraffic")).First().transform;
		float x = car.position.x;
		Do("wait 0.1");
		Assert.True(car.position.x > x);
	}

	[Fact]
	public void PauseFreezesTimeAndResumeRunsIt()
	{
		Play("TrafficRacer");
		Do("click GamePlay ObjectiveOkButtonClicked", "wait 1");
		// Pause prints a shows line and sets the tank's speed and timeScale to 0, so two seconds
		// of waiting move neither the tank nor the clock.
		Assert.Contains(" shows", Do("click GamePlay pauseButtonClicked"));
		Assert.Equal(0, Object.FindObjectOfType<TankScript>().speed);
		string time = Text("Time");
		var tank = Obj("Tank").transform.position;
		Do("wait 2");
		Assert.True(Shown("PauseDialog"));
		Assert.True(PauseMenuScript.isGamePaused);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(tank, Obj("Tank").transform.position);
		Assert.Equal(time, Text("Time"));
		// Resume clears the static isGamePaused, restores timeScale 1 and lets the clock run
		// again.
		Do("click PauseDialog ResumeButtonClicked", "wait 1");
		Assert.False(Shown("PauseDialog"));
		Assert.False(PauseMenuScript.isGamePaused);
		Assert.Equal(1, Time.timeScale);
		Assert.NotEqual(time, Text("Time"));
	}

	[Fact]
	public void FinishCompletesTheLevelWithRewardAdsAndNextLevel()
	{
		// Finishing level 2 with 100 cash pays 1500, leaving 1600, and raises totalLevels from 2
		// to 3; the complete sound plays and the gp audio stops.
		Play("Level2", ("CurrentLevel", 2), ("totalLevels", 2), ("UserCash", 100));
		Do("hit Tank Finish");
		Assert.True(ImageOn("CompleteImage"));
		Assert.True(Obj("LevelCompleteSound").GetComponent<AudioSource>().isPlaying);
		Assert.False(Obj("gp").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1600, Pref("UserCash"));
		Assert.Equal("1500", Text("Reward"));
		Assert.Equal(3, Pref("totalLevels"));
		// A Pop Tire object hitting Finish after the level is complete does not show the fail
		// image.
		new GameObject("Tire") { tag = "Pop Tire" }.AddComponent<BoxCollider>();
		Do("hit Tire Finish");
		Assert.False(ImageOn("FailImage"));
		// After finishing: WaitImage by 2 s, an AdMob interstitial by 4 s, the complete dialog by
		// 4.4 s and timeScale 0 by 5.9 s.
		Do("wait 2");
		Assert.True(Shown("WaitImage"));
		Assert.Contains("AdMob: interstitial shows", Do("wait 2"));
		Do("wait 0.4");
		Assert.True(Shown("GameCompleteDialog"));
		Assert.False(Shown("WaitImage"));
		Do("wait 1.5");
		Assert.Equal(0, Time.timeScale);
		// Next stores CurrentLevel 3, loads Level1 and restores timeScale 1, so the scene name
		// does not follow the level number.
		Do("click GameCompleteDialog NextButtonClicked");
		Assert.Equal(3, Pref("CurrentLevel"));
		Assert.Equal("Level1", Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void DamageToZeroExplodesAndRemovesTheTarget()
	{
		Play("TrafficRacer");
		// Damage adds up: 20 leaves the enemy whole, a further 30 explodes it, and the enemy is
		// removed between 0.4 and 0.5 s later.
		Do("click Enemy TakeDamage 20");
		Assert.False(Shown("EnemyExplosion"));
		Do("click Enemy TakeDamage 30");
		Assert.True(Shown("EnemyExplosion"));
		Do("wait 0.4");
		Assert.True(Shown("Enemy"));
		Do("wait 0.1");
		Assert.False(Shown("Enemy"));
	}

	[Fact]
	public void BusRouteShowsTheSelectedBusHoldsItAtARoadblockOnceAndScoresTraffic()
	{
		// SelectedBus 2 shows Bus2 and hides Bus1.
		Play("demo", ("SelectedBus", 2));
		Assert.True(Shown("Bus2"));
		Assert.False(Shown("Bus1"));
		var bus = Obj("Bus2").GetComponent<Rigidbody>();
		var view = Obj("ConstructionView").GetComponent<Camera>();
		// Construction makes the bus kinematic and turns on ConstructionView for 7 s; a second hit
		// prints no contact, so the roadblock holds the bus once.
		Do("hit Bus2 Construction");
		Assert.True(bus.isKinematic);
		Assert.True(view.enabled);
		Do("wait 6.9");
		Assert.True(bus.isKinematic);
		Do("wait 0.1");
		Assert.False(bus.isKinematic);
		Assert.False(view.enabled);
		Assert.Contains("no contact", Do("hit Bus2 Construction"));
		// A traffic car struck by BusCollider gives 20 coins, shown and stored in LevelCoins, and
		// is gone within half a second.
		Do("hit BusCollider TrafficCar");
		Assert.Equal("20", Text("Coins"));
		Assert.Equal(20, Pref("LevelCoins"));
		Do("wait 0.5");
		Assert.False(Shown("TrafficCar"));
	}

	[Fact]
	public void RoadScrollsWithTimeAndFreeCameraFollowsMouseAndAxes()
	{
		Play("FreeMode", ("SelectedBus", 1));
		Do("wait 1");
		// The road texture's x offset is exactly half of Time.time.
		Assert.Equal(Time.time * 0.5f, Obj("Road").GetComponent<Renderer>().material.mainTextureOffset.x);
		// One frame of Mouse X 30 turns the free camera, so a second of Vertical 1 then moves it
		// 20 units along x and none along z.
		Do("axis Mouse X 30", "wait 0.02", "axis Mouse X 0", "axis Vertical 1", "wait 1", "axis Vertical 0");
		var camera = Obj("FreeCamera").transform.position;
		Assert.Equal(20, camera.x, 1);
		Assert.Equal(0, camera.z, 1);
	}

	[Fact]
	public void ScreenshotNumbersCountOnAcrossRuns()
	{
		// The files are deleted first so File.Exists proves this run wrote them; ImageName 4 gives
		// Image5.png and the count stays in prefs, so the next load writes Image6.png.
		File.Delete("Image5.png");
		File.Delete("Image6.png");
		Play("TrafficRacer", ("ImageName", 4));
		Do("key F");
		Assert.True(File.Exists("Image5.png"));
		Play("TrafficRacer");
		Do("key F");
		Assert.True(File.Exists("Image6.png"));
	}

	[Fact]
	public void StoreExampleOpensItsWindow()
	{
		// The store scene opens ExampleWindow on load, with no click.
		Play("EnvSelectNew");
		Assert.True(Shown("ExampleWindow"));
	}
}
