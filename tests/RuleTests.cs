/*
 * Checks the branches behind the jobs: dialogs that stay hidden, short cash, wrapping camera
 * stops, purchase and video callbacks, scoring read from text, steering limits, ad alternation,
 * the level-ten end and the fail path. Several tests call Play more than once so prefs written by
 * one load carry into the next. Some reach past the commands: firing StoreEvents.OnItemPurchased
 * directly, initializing Advertisement in test mode, invoking a private handler by reflection, or
 * setting a text before a hit.
 */
using System.Reflection;
using Soomla.Store;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Game
{
	[Fact]
	public void RateDialogWaitsForTheThirdVisitAndNotOnceRatedExitYesQuits()
	{
		Play("MainMenu");
		Assert.False(Shown("RateUsDialogue"));
		// Rate sets AlreadyRated to 1 and shows the dialog even on the first visit.
		Do("click MainMenu RateButtonClicked");
		Assert.Equal(1, Pref("AlreadyRated"));
		Assert.True(Shown("RateUsDialogue"));
		// Like opens a store page through OpenURL and closes the dialog.
		Assert.Contains("OpenURL https://play.google.com/store/apps/details", Do("click MainMenu likeItClicked"));
		Assert.False(Shown("RateUsDialogue"));
		// Two loads leave the visit count at 2, and with AlreadyRated set the dialog stays hidden.
		Play("MainMenu");
		Assert.Equal(2, Pref("ShowRateDialog"));
		Assert.False(Shown("RateUsDialogue"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer", Do("click MainMenu MoreButtonClicked"));
		// Escape opens the exit dialog, and its yesButtonCliekd sets Engine.quit.
		Do("key Escape", "click MainMenu yesButtonCliekd");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void CashScreenBrowsingPricesShortCashVideoModesAndCameraWrap()
	{
		// Env3Status1 1 marks the third bus bought, so it shows with no lock or price; the arrows
		// hide at the first and last of the three slots.
		Play("BusSelection", ("UserCash", 1000), ("Env3Status1", 1));
		Assert.False(Shown("Left"));
		Do("click EnvSelection RightButtonClicked", "click EnvSelection RightButtonClicked");
		Assert.True(Shown("Bus7"));
		Assert.False(Shown("Right"));
		Assert.False(Shown("locked"));
		Assert.Equal("", Text("BusPrice"));
		Do("click EnvSelection LeftButtonClicked");
		Assert.True(Shown("Bus6"));
		Assert.Equal("2000XP", Text("BusPrice"));
		// Bus6 costs 2000 and 1000 is short, so Select shows NotEnoughCashDialog instead of
		// BuyDialog and buys nothing.
		Do("click EnvSelection SelectButtonClicked");
		Assert.True(Shown("NotEnoughCashDialog"));
		Assert.False(Shown("BuyDialog"));
		Do("click EnvSelection OkButtonNotEnoughCash");
		Assert.False(Shown("NotEnoughCashDialog"));
		Assert.Equal(0, Pref("Env2Status1"));
		// With ads initialized in test mode, the video pays 500: 1000 becomes 1500.
		Advertisement.Initialize("test", true);
		Do("click EnvSelection VideoButtonClicked");
		Assert.Equal(1500, Pref("UserCash"));
		Assert.Equal("1500", Text("Cash"));

		// LeftBtnmoveclick from stop 1 wraps to stop 4 at x 32, and RightBtnmoveclick from stop 4
		// wraps back to 1.
		Do("click Camera LeftBtnmoveclick", "wait 1");
		Assert.Equal(4, FlyCam.away);
		Assert.Equal(32, Obj("Camera").transform.position.x, 0);
		// Faces Marker4, which lies back along x and below.
		Assert.True(Obj("Camera").transform.forward.x < 0 && Obj("Camera").transform.forward.y < 0);
		Do("click Camera RightBtnmoveclick");
		Assert.Equal(1, FlyCam.away);

		// Free mode loads FreeMode showing Bus2; checkpoint mode loads LevelSelection.
		Do("click EnvSelection FreeModeButtonClicked");
		Assert.Equal("FreeMode", Scene);
		Assert.True(Shown("Bus2"));
		Play("BusSelection");
		Do("click EnvSelection CheckPointsModeButtonClicked");
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void StorePurchaseUnlocksAllVideoPaysOnlyWhenFinishedAndBackShowsAnAd()
	{
		Play("EnvSelectNew");
		Play("EnvSelectNew", ("UserCash", 100));
		// Left from the first slot wraps to Env3, priced 4000 XPs, far above the 100 cash.
		Do("click EnvSelection LeftButtonClicked");
		Assert.True(Shown("Env3"));
		Assert.Equal("4000 XPs", Text("BusPrice"));
		Do("click EnvSelection SelectButtonClicked");
		Assert.True(Shown("NotEnoughCashDialog"));
		Do("click EnvSelection OkButtonNotEnoughCash");

		// A purchase of another item id leaves Env3Status at 0; the no-ads lifetime id sets all
		// three statuses to 1 and hides the lock and the unlock-all button.
		StoreEvents.OnItemPurchased(new PurchasableVirtualItem("another_item"), "");
		Assert.Equal(0, Pref("Env3Status"));
		StoreEvents.OnItemPurchased(new PurchasableVirtualItem(SoomlaIAPScript.NO_ADS_LIFETIME_PRODUCT_ID), "");
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Pref("Env1Status"), Pref("Env2Status"), Pref("Env3Status") });
		Assert.False(Shown("locked"));
		Assert.False(Shown("unlockAll"));

		Advertisement.Initialize("test", true);
		// A completed video pays 500, so 100 becomes 600; the private HandleShowResult with
		// Skipped or Failed pays nothing.
		Do("click EnvSelection VideoButtonClicked");
		Assert.Equal(600, Pref("UserCash"));
		var result = typeof(EnviromentSelectionScriptNew).GetMethod("HandleShowResult", BindingFlags.Instance | BindingFlags.NonPublic);
		var screen = Object.FindObjectOfType<EnviromentSelectionScriptNew>();
		result.Invoke(screen, new object[] { ShowResult.Skipped });
		result.Invoke(screen, new object[] { ShowResult.Failed });
		Assert.Equal(600, Pref("UserCash"));

		// Back shows an AdMob interstitial and loads MainMenu.
		Assert.Contains("AdMob: interstitial shows", Do("click EnvSelection BackButtonClicked"));
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void LevelsAboveTenGoHomeBackGoesToTheStoreAndTheCameraWraps()
	{
		Play("LevelSelection");
		// With fresh prefs, level 1 is open and level 2 locked.
		Assert.False(Shown("Lock1"));
		Assert.True(Shown("Lock2"));
		// The level camera wraps from stop 1 to stop 6 at x 40, and back to 1.
		Do("click Camera LeftBtnmoveclick", "wait 1");
		Assert.Equal(6, MoveCamera.away);
		Assert.Equal(40, Obj("Camera").transform.position.x, 0);
		Do("click Camera RightBtnmoveclick");
		Assert.Equal(1, MoveCamera.away);
		// Argument 10, the eleventh level, loads MainMenu instead of a level.
		Do("click LevelSelection LevelButtonClicked 10");
		Assert.Equal("MainMenu", Scene);
		Play("LevelSelection");
		Do("click LevelSelection BackButtonClicked");
		Assert.Equal("EnvSelectNew", Scene);
	}

	[Fact]
	public void CountdownShowsMinutesAndZeroPaddedSeconds()
	{
		Play("TrafficRacer");
		// 82.5 s after OK the clock shows 0 : 07: minutes unpadded, seconds padded to two digits.
		Do("click GamePlay ObjectiveOkButtonClicked", "wait 82.5");
		Assert.Equal("0 : 07", Text("Time"));
	}

	[Fact]
	public void SmallTrafficScoresFromTheCoinTextAndHeavyTrafficEndsTheGame()
	{
		Play("TrafficRacer");
		Do("click GamePlay ObjectiveOkButtonClicked");
		// The score is read back from the Coins text: 100 plus 50 gives 150, also stored in
		// LevelCoins.
		Obj("Coins").GetComponent<Text>().text = "100";
		var car = Traffic("SmallTraffic");
		Do("hit Tank " + car.name);
		Assert.Equal("150", Text("Coins"));
		Assert.Equal(150, Pref("LevelCoins"));
		// The hit car shows its explosion, loses its collider at once and is destroyed at 2 s.
		Assert.True(car.transform.FindChild("BombPosition").FindChild("Explosion").gameObject.activeSelf);
		Assert.False(car.GetComponent<BoxCollider>().enabled);
		Do("wait 1.9");
		Assert.True(car);
		Do("wait 0.1");
		Assert.False(car);
		// Text that is not a number counts as 0, so the next hit shows 50.
		Obj("Coins").GetComponent<Text>().text = "none";
		Do("hit Tank " + Traffic("SmallTraffic").name);
		Assert.Equal("50", Text("Coins"));

		// Heavy traffic explodes the tank and disables TankScript; the fail image follows 1 s
		// later.
		Do("hit Tank " + Traffic("HeavyTraffic").name);
		Assert.True(Obj("Tank").transform.FindChild("BombPosition").FindChild("Explosion").gameObject.activeSelf);
		Assert.False(Obj("Tank").GetComponent<TankScript>().enabled);
		Do("wait 0.9");
		Assert.False(ImageOn("FailImage"));
		Do("wait 0.1");
		Assert.True(ImageOn("FailImage"));
	}

	[Fact]
	public void TankSteersWithinItsLaneFiresRepeatsRoadAndTogglesLight()
	{
		Play("TrafficRacer");
		// After 3 s of left the tank sits at z 4, with speed at least 3.
		Do("click GamePlay ObjectiveOkButtonClicked", "click LeftButton LeftButtonDown", "wait 3", "click LeftButton LeftButtonUp");
		var tank = Obj("Tank");
		Assert.Equal(4, tank.transform.position.z);
		Assert.True(tank.GetComponent<TankScript>().speed >= 3);
		Do("click RightButton RightButtonDown", "wait 0.5", "click RightButton RightButtonUp");
		// Half a second of right then brings z to between 1.8 and 2.1.
		Assert.InRange(tank.transform.position.z, 1.8f, 2.1f);

		Do("click Tank MissileButtonClicked");
		// A missile clone appears at the spawn point's x.
		Assert.Equal(Obj("MissileSpawnPoint").transform.position.x, Obj("Missile(Clone)").transform.position.x, 1);
		// Patch2Repeat moves Patch2 forward by 323.2 from 161.6, to 484.8, and leaves Patch1 at 0.
		Do("hit Tank Patch2Repeat");
		Assert.Equal(161.6f + 323.2f, Obj("Patch2").transform.position.x, 2);
		Assert.Equal(0, Obj("Patch1").transform.position.x);
		var car = Traffic("SmallTraffic");
		// TrafficDestroyer removes a car it touches.
		Do("hit TrafficDestroyer " + car.name);
		Assert.False(car);
		// TurnHeadLightOn toggles: the first call hides the light, the second shows it.
		Do("click GamePlay TurnHeadLightOn");
		Assert.False(Shown("HeadLight"));
		Do("click GamePlay TurnHeadLightOn");
		Assert.True(Shown("HeadLight"));
	}

	[Fact]
	public void AdsAlternateBetweenNetworksOnCompleteAndOnGameOver()
	{
		// With AdCallVC 1 the complete ad comes from Chartboost and the counter becomes 2; with no
		// CurrentLevel pref, Reward stays empty.
		Play("TrafficRacer", ("AdCallVC", 1), ("AdCallCV", 1));
		Do("hit Tank Finish", "wait 2");
		Assert.Contains("Chartboost: interstitial shows", Do("wait 2"));
		Assert.Equal(2, Pref("AdCallVC"));
		Assert.Equal("", Text("Reward"));
		Play("TrafficRacer");
		// An enemy hit explodes the tank and makes it kinematic; the fail image comes at 2 s and,
		// with AdCallCV 1, an AdMob ad within 4 s more, raising the counter to 2.
		Do("hit Tank Enemy");
		Assert.True(Shown("TankExplosion"));
		Assert.True(Obj("Tank").GetComponent<Rigidbody>().isKinematic);
		Do("wait 1.9");
		Assert.False(ImageOn("FailImage"));
		Do("wait 0.1");
		Assert.True(ImageOn("FailImage"));
		Assert.Contains("AdMob: interstitial shows", Do("wait 4"));
		Assert.Equal(2, Pref("AdCallCV"));
		Play("TrafficRacer");
		// Two tire hits on Finish raise AdCallCV only once, from 2 to 3.
		new GameObject("Tire") { tag = "Pop Tire" }.AddComponent<BoxCollider>();
		Do("hit Tire Finish", "hit Tire Finish", "wait 4.5");
		Assert.Equal(3, Pref("AdCallCV"));
	}

	[Fact]
	public void AfterLevelTenNextUnlocksTheNextEnvironmentAndGoesHome()
	{
		// Finishing level 10 from 0 cash pays 3000 and raises totalLevels to 11; Next then sets
		// Env3Status1, the slot after SelectedEnv 2, leaves Env2Status1 at 0 and goes to MainMenu.
		Play("Level10", ("CurrentLevel", 10), ("totalLevels", 10), ("SelectedEnv", 2), ("UserCash", 0));
		Do("hit Tank Finish", "wait 6");
		Assert.Equal(3000, Pref("UserCash"));
		Assert.Equal(11, Pref("totalLevels"));
		Do("click GameCompleteDialog NextButtonClicked");
		Assert.Equal(1, Pref("Env3Status1"));
		Assert.Equal(0, Pref("Env2Status1"));
		Assert.Equal("MainMenu", Scene);
		// With CurrentLevel 1 below totalLevels 3, finishing leaves totalLevels at 3; Restart
		// reloads the same scene with timeScale 1.
		Play("Level3", ("CurrentLevel", 1), ("totalLevels", 3));
		Do("hit Tank Finish", "wait 6");
		Assert.Equal(3, Pref("totalLevels"));
		Do("click GameCompleteDialog RestartButtonClicked");
		Assert.Equal("Level3", Scene);
		Assert.Equal(1, Time.timeScale);
		Do("hit Tank Finish", "wait 6", "click GameCompleteDialog HomeButtonClicked");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void FailDialogAddsTheLevelCoinsToCashAndItsButtons()
	{
		// The preset LevelCoins 999 is not paid out; the 50 coins from one small car are, so 100
		// cash becomes 150.
		Play("Level1", ("UserCash", 100), ("LevelCoins", 999));
		Do("click GamePlay ObjectiveOkButtonClicked", "hit Tank " + Traffic("SmallTraffic").name, "hit Tank Enemy", "wait 6.5");
		Assert.True(Shown("GameFailDialog"));
		Assert.Equal("50", Text("FailReward"));
		Assert.Equal(150, Pref("UserCash"));
		// Restart reloads Level1 with the objective dialog; Home prints a shows line and loads
		// MainMenu.
		Do("click GameFailDialog RestartButtonClicked");
		Assert.Equal("Level1", Scene);
		Assert.True(Shown("ObjectiveDialog"));
		Do("hit Tank Enemy", "wait 6.5");
		Assert.Contains(" shows", Do("click GameFailDialog HomeButtonClicked"));
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void LandslideFadesRefillsFuelAndFreesTheBusDialogTowerAndCube()
	{
		Play("FreeMode", ("SelectedBus", 1));
		var bus = Obj("Bus1").GetComponent<Rigidbody>();
		// The landslide shows the fade and holds the bus; by 0.2 s the fade clears and fuel and
		// LandSlideView appear, fuel fills to about 1 by 2.2 s, hides by 7.1 s, and the bus is
		// freed at 7.2 s.
		Do("hit Bus1 LandSlide");
		Assert.True(ImageOn("Fade"));
		Assert.True(bus.isKinematic);
		Do("wait 0.2");
		Assert.False(ImageOn("Fade"));
		Assert.True(ImageOn("Fuel"));
		Assert.True(Obj("LandSlideView").GetComponent<Camera>().enabled);
		Do("wait 2");
		Assert.InRange(Obj("Fuel").GetComponent<Image>().fillAmount, 1f, 1.02f);
		Do("wait 4.9");
		Assert.False(ImageOn("Fuel"));
		Assert.True(bus.isKinematic);
		Do("wait 0.1");
		Assert.False(bus.isKinematic);

		// A traffic jam holds the bus until LandSlideDialog's OK.
		Do("hit Bus1 TrafficJam");
		Assert.True(bus.isKinematic);
		Do("click LandSlideDialog OkButtonClicked");
		Assert.False(bus.isKinematic);
		Assert.False(Shown("LandSlideDialog"));

		// BusCollider hitting Tower makes the tower's Rigidbody non-kinematic.
		Do("hit BusCollider Tower");
		Assert.False(Obj("Tower").GetComponent<Rigidbody>().isKinematic);

		var cube = Obj("Cube").transform;
		// W and S are held 1 and 0.5 s, A and D likewise, so each pair nets half a second and x
		// and z both end at 0.5.
		Do("key W 1", "key S 0.5", "key A 1", "key D 0.5");
		Assert.Equal(0.5f, cube.position.x, 1);
		Assert.Equal(0.5f, cube.position.z, 1);
	}

	// Waves come until one holds a vehicle with that tag; the one the example's hit finds by name.
	static GameObject Traffic(string tag)
	{
		while (Tagged(tag).Length == 0) Do("click TrafficGenerator GenerateTraffic");
		return Obj(Tagged(tag)[0].name);
	}
}
