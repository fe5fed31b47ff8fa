using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds, in code, each scene that the game loads by name, with the objects and names its
/// scripts look up and the public fields they read. Prefabs are assets until instantiated.
/// </summary>
public static class Scenes
{
	/// <summary>The build order: a scene's index here is its build index.</summary>
	public static readonly string[] Names = new[] { "MainMenu", "BusSelection", "EnvSelectNew", "LevelSelection", "TrafficRacer" }
		.Concat(Enumerable.Range(1, 10).Select(i => "Level" + i))
		.Concat(new[] { "demo", "demoForest", "demoSnow", "FreeMode" }).ToArray();

	/// <summary>
	/// Level1 to Level10, TrafficRacer and any unknown name all build the race scene.
	/// </summary>
	public static void Build(string name)
	{
		switch (name)
		{
			case "MainMenu": MainMenu(); break;
			case "BusSelection": BusSelection(); break;
			case "EnvSelectNew": EnvSelectNew(); break;
			case "LevelSelection": LevelSelection(); break;
			case "demo": case "demoForest": case "demoSnow": case "FreeMode": BusRoute(); break;
			default: Race(); break;
		}
		// Added last, in every scene, so FindObjectOfType<GoogleMobileAdsDemoScript> finds one
		// wherever it is called.
		Add<GoogleMobileAdsDemoScript>(Go("AdMob"));
	}

	static void MainMenu()
	{
		Add<MainMenuScript>(Go("MainMenu"));
		Add<GameConstant>(Go("GameConstant"));
		Add<MyInputHandlerScript>(Go("InputHandler"));
		Add<FLYING>(Go("Camera", z: -10), f =>
		{
			f.mainscene = Go("mainscene", y: 1, z: -10).transform;
			f.secondposition = Go("secondposition", x: 8, y: 2, z: -6).transform;
			f.thirdPos = Go("thirdPos", x: -8, y: 2, z: -6).transform;
			f.Homepos = Go("Homepos", y: 1, z: -12).transform;
			// The camera starts at the mainscene position.
			f.currentpos = f.mainscene;
		});
	}

	// The browse-and-buy objects that both environment screens name.
	static (Text cash, GameObject buy, GameObject locked, Text price, GameObject buyDialog, GameObject noCashDialog,
		GameObject left, GameObject right, GameObject video, GameObject unlockAll) Shop() =>
		(Txt("Cash"), Go("Buy", active: false), Go("locked", active: false), Txt("BusPrice"), Go("BuyDialog", active: false),
			Go("NotEnoughCashDialog", active: false), Go("Left"), Go("Right"), Go("Video"), Go("unlockAll"));

	static void BusSelection()
	{
		// Buy, locked and both dialogs start inactive. Cash, price, arrows, Video and unlockAll
		// start active.
		var shop = Shop();
		Add<EnvSelectionScript>(Go("EnvSelection"), s =>
		{
			(s.cashText, s.BuyButton, s.Locked, s.BusPriceText, s.BuyDialog, s.NotEnoughCashDialog,
				s.leftButton, s.rightButton, s.VideoButton, s.unlockAll) = shop;
			// Prices for environments 2 and 3. Environment 1 has none.
			s.busPrices = new[] { 2000, 4000 };
			(s.Bus5, s.Bus6, s.Bus7, s.Bus8) = (Go("Bus5"), Go("Bus6"), Go("Bus7"), Go("Bus8"));
			(s.busInfo5, s.busInfo6, s.busInfo7, s.busInfo8) = (Go("busInfo5"), Go("busInfo6"), Go("busInfo7"), Go("busInfo8"));
		});
		// The object stays active with its Image off, so GameObject.Find("Loading") in the select
		// handlers can still reach it.
		Img("Loading");
		Add<FlyCam>(Go("Camera", y: 2), f =>
		{
			f.startMarker = Go("Marker1").transform;
			f.endMarker1 = Go("Marker2", x: 10).transform;
			f.endMarker2 = Go("Marker3", x: 20).transform;
			f.endMarker3 = Go("Marker4", x: 30).transform;
			(f.speed, f.changeYvalue1, f.changeYvalue2) = (0.2f, 2, 3);
		});
	}

	static void EnvSelectNew()
	{
		var shop = Shop();
		Add<EnviromentSelectionScriptNew>(Go("EnvSelection"), s =>
		{
			(s.cashText, s.BuyButton, s.Locked, s.EnvPriceText, s.BuyDialog, s.NotEnoughCashDialog,
				s.leftButton, s.rightButton, s.VideoButton, s.unlockAll) = shop;
			// Env2 and Env3 start inactive, so only Env1 shows at first.
			s.EnvPrices = new[] { 2000, 4000 };
			(s.Env1, s.Env2, s.Env3) = (Go("Env1"), Go("Env2", active: false), Go("Env3", active: false));
		});
		Add<Soomla.Store.Example.Example>(Go("StoreExample"));
	}

	static void LevelSelection()
	{
		Add<LevelSelectionScript>(Go("LevelSelection"), s =>
		{
			// Ten locks start shown and ten level images start hidden, matched by index 0 to 9.
			s.locks = Enumerable.Range(1, 10).Select(i => Go("Lock" + i)).ToArray();
			s.lvlimg = Enumerable.Range(1, 10).Select(i => Go("LevelImage" + i, active: false)).ToArray();
			s.PleaseWait = Go("PleaseWait", active: false);
			s.Playbutton = Go("Play", active: false);
		});
		Img("Loading");
		Add<MoveCamera>(Go("Camera", y: 3), m =>
		{
			m.startMarker = Go("Marker1").transform;
			(m.endMarker1, m.endMarker2, m.endMarker3, m.endMarker4, m.endMarker5) = (Go("Marker2", x: 10).transform,
				Go("Marker3", x: 20).transform, Go("Marker4", x: 30).transform, Go("Marker5", x: 40).transform, Go("Marker6", x: 50).transform);
			m.speed = 0.2f;
		});
	}

	static void Race()
	{
		// The Player tag is what FinalPositionScript checks on entry. y matches the road patches
		// at -335.
		var tank = Go("Tank", tag: "Player", y: -334.6f);
		var gamePlay = Go("GamePlay");
		var coins = Txt("Coins", "0");
		Add<Rigidbody>(tank);
		Add<BoxCollider>(tank);
		// The explosion is an inactive child of the tank.
		Add<PlayerExplosion>(tank, p => p.CarExplotion = Go("TankExplosion", tank, false));
		Add<TankScript>(tank, t =>
		{
			(t.positiveZVal, t.NegativeZvalVal, t.steerSpeed, t.timerange) = (4, -4, 4, 50);
			// Made an asset, so the missile is not in the scene until instantiated.
			t.missile = Engine.MakeAsset(Go("Missile")).transform;
			// x is local, so the spawn point sits 3 units along x from the tank.
			t.MissileSpawnPoint = Go("MissileSpawnPoint", tank, x: 3);
			(t.CoinText, t.CoinValue) = (coins, 50);
		});
		Bomb(tank);
		Add<TrafficGenerator>(Go("TrafficGenerator", tank), g =>
		{
			// Traffic is tagged HeavyTraffic or SmallTraffic by kind, and each vehicle becomes an
			// asset.
			g.HeavyVehicles = new[] { "Truck", "Bus", "Tanker" }.Select(n => Vehicle(n, "HeavyTraffic")).ToArray();
			g.SmallVehicles = new[] { "Car", "Jeep", "Van" }.Select(n => Vehicle(n, "SmallTraffic")).ToArray();
			// Three lanes at x = -3, 0 and 3.
			g.trafficPosition = new[] { -3f, 0f, 3f };
		});
		// A child trigger 20 units behind the tank on x.
		Add<TrafficDestroyer>(Trigger("TrafficDestroyer", tank, x: -20));

		Add<GamePlayScript>(gamePlay, g =>
		{
			g.totalTime = 90;
			g.objectiveDialogue = Go("ObjectiveDialog");
			g.objecttiveText = Txt("Objective", "Reach the finish before the time runs out", g.objectiveDialogue);
			g.GameCompleteDialog = Go("GameCompleteDialog", active: false);
			// The complete and fail dialogs start inactive with their scripts already attached.
			Add<GameCompleteScript>(g.GameCompleteDialog);
			g.GameFailDialog = Go("GameFailDialog", active: false);
			Add<GameFailScript>(g.GameFailDialog, f => f.RewardText = Txt("FailReward", "", g.GameFailDialog));
			g.pauseDialogue = Go("PauseDialog", active: false);
			Add<PauseMenuScript>(g.pauseDialogue);
			var steering = new[] { Go("LeftButton"), Go("RightButton") };
			// Both buttons share ControllerScript's static flags.
			foreach (var button in steering) Add<ControllerScript>(button);
			g.GameButtons = steering.Concat(new[] { Go("MissileButton"), Go("PauseButton"), Go("HeadLightButton") }).ToArray();
			(g.reward, g.timetext, g.LevelText) = (Txt("Reward"), Txt("Time"), Txt("LevelText"));
			g.timebar = Go("TimeBar");
			g.waitImg = Go("WaitImage", active: false);
			g.HeadLight = Go("HeadLight", tank);
		});
		Img("CompleteImage");
		Img("FailImage");
		Add<AudioSource>(Go("LevelCompleteSound"));
		Add<AudioSource>(Go("gp")).Play();

		Add<EnvironmentHandler>(Go("Environment"), e =>
		{
			e.Patch1 = Go("Patch1", y: -335);
			// Patch2 sits 161.6 units along x from Patch1, at the same height.
			e.Patch2 = Go("Patch2", x: 161.6f, y: -335);
			// Each patch gets a child trigger tagged Repeat, 150 units along it.
			Trigger("Patch1Repeat", e.Patch1, "Repeat", 150);
			Trigger("Patch2Repeat", e.Patch2, "Repeat", 150);
		});
		// An empty bike array makes STOPBIKES destroy nothing.
		Add<FinalPositionScript>(Trigger("Finish", x: 2000), f => f.bike = new GameObject[0]);
		// The Target-tagged enemy trigger is 500 units along x. Its explosion is an inactive
		// child.
		var enemy = Trigger("Enemy", tag: "Target", x: 500);
		Add<Target>(enemy, t => t.Explosion = Go("EnemyExplosion", enemy, false));
		Add<ScreenShotScript>(Go("ScreenShot"));
	}

	static GameObject Vehicle(string name, string tag)
	{
		var v = Go(name, tag: tag);
		Add<TrafficMovement>(v, m => m.speed = 10);
		Add<Rigidbody>(v);
		Add<BoxCollider>(v);
		// Every traffic vehicle carries its own bomb point, built before it becomes an asset.
		Bomb(v);
		return Engine.MakeAsset(v);
	}

	static void Bomb(GameObject vehicle)
	{
		var bomb = Go("BombPosition", vehicle);
		Add<ActivateBomb>(bomb, b => b.Explosion = Go("Explosion", bomb, false));
	}

	static void BusRoute()
	{
		// All three buses start inactive.
		var buses = Enumerable.Range(1, 3).Select(i =>
		{
			var bus = Go("Bus" + i, tag: "PlayerBus", active: false);
			Add<Rigidbody>(bus);
			Add<BoxCollider>(bus);
			// Each bus gets a second, child box collider tagged busCollider, apart from its own.
			Add<BoxCollider>(Go("BusCollider", bus, tag: "busCollider"));
			return bus;
		}).ToArray();
		Add<VehicalManager>(Go("VehicalManager"), v => v.Vehicals = buses);
		// The roadblock triggers sit at x = 100, 200 and 300, each with its own camera view that
		// starts off.
		Add<WaitForConstruction>(Trigger("Construction", x: 100), w => w.LandSilidView = View("ConstructionView"));
		Add<WaitForTraffic>(Trigger("TrafficJam", x: 200), w => w.LandSilidView = View("TrafficView"));
		Add<WaitForLandSliding>(Trigger("LandSlide", x: 300), w => w.LandSilidView = View("LandSlideView"));
		Img("Fade", "Fade");
		// The fuel bar starts at 0.2 fill.
		Img("Fuel", "Fuel").GetComponent<Image>().fillAmount = 0.2f;
		Img("FuelBackGround");
		Add<WaitForLandSlidingDialoge>(Go("LandSlideDialog"));
		var car = Trigger("TrafficCar", x: 150);
		Add<TrafficCarExpolision>(car, t => (t.Explosion, t.CoinText) = (Go("TrafficCarExplosion", car, false), Txt("Coins", "0")));
		var tower = Go("Tower", x: 400);
		// Kinematic, so the tower does not move under physics until changed.
		Add<Rigidbody>(tower, r => r.isKinematic = true);
		Add<BoxCollider>(tower);
		Add<towerfalsceipt>(tower);
		Add<cubeMovementScript>(Go("Cube"));
		Add<ScrollUV>(Add<Renderer>(Go("Road")).gameObject);
		Add<cameraMove>(Go("FreeCamera", y: 5));
	}

	// A roadblock's camera view, off until its trigger plays.
	static GameObject View(string name)
	{
		var view = Go(name);
		Add<Camera>(view, c => c.enabled = false);
		Add<Animator>(view, a => a.enabled = false);
		return view;
	}

	/// <summary>
	/// Position is local and set after parenting, so x, y and z are offsets from the parent.
	/// SetActive comes last.
	/// </summary>
	static GameObject Go(string name, GameObject parent = null, bool active = true, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name) { tag = tag };
		// A null parent leaves the object at the root.
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		go.SetActive(active);
		return go;
	}

	static GameObject Trigger(string name, GameObject parent = null, string tag = "Untagged", float x = 0)
	{
		var go = Go(name, parent, tag: tag, x: x);
		Add<BoxCollider>(go, c => c.isTrigger = true);
		return go;
	}

	static Text Txt(string name, string text = "", GameObject parent = null) => Add<Text>(Go(name, parent), t => t.text = text);

	// An image that is off.
	static GameObject Img(string name, string tag = "Untagged") => Add<Image>(Go(name, tag: tag), i => i.enabled = false).gameObject;

	/// <summary>
	/// set runs on the new component before it is returned, so callers get it already configured.
	/// </summary>
	static T Add<T>(GameObject go, Action<T> set = null) where T : Component, new()
	{
		var c = go.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}
}
