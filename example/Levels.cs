/*
 * Each level name maps to a builder that creates GameObjects, adds the scripts' components and
 * fills their public fields, so that when Host loads a level the scripts find what they expect.
 * Add and Obj are the only ways objects are made here, and each Add call gives a component its own
 * new object. Names matter: Program and the scripts look some objects up by name ("body",
 * "level1", "trigger1", "Train", "Boost"). Sprites, textures, clips and skins are empty objects
 * that only carry a name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The host's part that the engine's level files would play: one builder for each level, creating
/// the objects that its scripts need and wiring their fields. Art and sound are blank placeholders.
/// </summary>
public static class Levels
{
	public static void Register()
	{
		// The keys are the names passed to Application.LoadLevel; a name with no builder still
		// loads, but as an empty level.
		Host.Levels["scene1"] = Menu;
		Host.Levels["levelScreen"] = LevelScreen;
		Host.Levels["scene0"] = Race;
		// The order sets the indices for LoadLevel(int): 0 is "scene1", 1 is "levelScreen" and 2
		// is "scene0".
		Host.BuildList = new[] { "scene1", "levelScreen", "scene0" };
	}

	/// <summary>
	/// Each call makes one new object holding only T, so fields filled from separate Add calls
	/// never share an object; with active false the component is still added, but Host skips it
	/// until the object is activated.
	/// </summary>
	public static T Add<T>(string name, bool active = true) where T : Component
	{
		return Obj(name, active).AddComponent<T>();
	}

	/// <summary>
	/// The active state is set before parenting, and parent takes any component and uses its
	/// transform. The parent setter keeps the world position, so a child made at the origin stays
	/// at the world origin until its position is set.
	/// </summary>
	public static GameObject Obj(string name, bool active = true, Component parent = null)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	// Every level holds the ads object; AdsManager keeps the first and destroys later copies, so
	// the menu levels' store (InAppMenu) on it is one too.
	static void Ads(bool menu)
	{
		GameObject ads = Obj("AdsManager");
		ads.AddComponent<AdsManager>();
		// Race levels get adsShow and return here, without the store or the native-ad setup that
		// the two menu levels get.
		if (!menu) { ads.AddComponent<adsShow>(); return; }
		ads.AddComponent<InAppMenu>();
		Adsinitialization init = ads.AddComponent<Adsinitialization>();
		init.largeNativeID = "large-native";
		init.largewidth = 280;
		init.largeheight = 250;
	}

	/// <summary>
	/// Makes one named placeholder sprite per name, in argument order, so Sprites("soundOn")[0] is
	/// the single sprite made.
	/// </summary>
	static Sprite[] Sprites(params string[] names) { return names.Select(n => new Sprite { name = n }).ToArray(); }

	static void Menu()
	{
		Ads(true);
		Obj("Analytics").AddComponent<initializeAnalytics>();
		MainMenu menu = Add<MainMenu>("MainMenu");
		menu.gameObject.AddComponent<AudioSource>();
		menu.soundManagescript = Add<soundManageJS>("Sounds");
		menu.soundManagescript.allSounds = new[] { Add<AudioSource>("ClickSound") };
		menu.soundImage = Add<Image>("SoundButton");
		menu.musicImg = Add<Image>("MusicButton");
		menu.soundOnSprite = Sprites("soundOn")[0];
		menu.soundOffSprite = Sprites("soundOff")[0];
		menu.crowdSound = Add<AudioSource>("Crowd");
		menu.crowdSound1 = Add<AudioSource>("Crowd1");
		menu.menuPanel = Obj("MenuPanel");
		menu.quitPanel = Obj("QuitPanel", false);
		menu.settingsPanel = Obj("SettingsPanel", false);
		menu.quitAds = Add<quitads>("QuitAds", false).gameObject;
		menu.nativeAds = Add<menuAds>("NativeAds", false).gameObject;
		menu.bannerAd = Add<bannerAd>("Banner").gameObject;
		menu.splashObj = Obj("Splash", false);
	}

	static void LevelScreen()
	{
		Ads(true);
		Obj("EventSystem").AddComponent<EventSystem>();
		Add<manageSounds>("Sounds").allSounds = new[] { Add<AudioSource>("ClickSound") };
		levelSelectionScript select = Add<levelSelectionScript>("LevelSelection");
		select.bundlePanel = Obj("BundlePanel", false);
		select.cashText = Add<Text>("Cash");
		select.loadingPanel = Obj("LoadingPanel", false);
		select.mainPanel = Obj("MainPanel");
		select.levelPanel = Obj("LevelPanel", false);
		select.loadingBar = Add<Image>("LoadingBar");
		select.percentText = Add<Text>("Percent");
		select.menuBG = Add<AudioSource>("MenuMusic");
		select.nextArrow = Obj("next");
		select.prevArrow = Obj("previous", false);
		select.buyBtn = Obj("Buy", false);
		select.playBtn = Obj("Play");
		// Select's index makes only i == 0 active, so "Car V02" is the one car shown at first. The
		// same four names, in the same order, are used for carSpecs below and for the race's
		// colorManagement textures.
		select.cars = new[] { "V02", "V08", "V11", "V16" }.Select((car, i) => Obj("Car " + car, i == 0)).ToArray();
		select.carSpecs = Sprites("specsV02", "specsV08", "specsV11", "specsV16");
		select.specs = Add<Image>("Specs");
		select.priceText = Add<Text>("Price");
		select.priceText.text = "Free";
		// Range(1, 5) gives 1 to 5, so this makes Glow1 to Glow5, all inactive.
		select.levelGlow = Enumerable.Range(1, 5).Select(i => Obj("Glow" + i, false)).ToArray();
		select.insufficientCashPanel = Obj("InsufficientCash", false);
		for (int i = 1; i <= 5; i++)
		{
			// These are named "level1" to "level5"; Program finds "level1" by that name and
			// selects it before calling levelSelectftn(1).
			levelPreferences level = Add<levelPreferences>("level" + i);
			// Passing the levelPreferences component as the parent puts each Lock object under its
			// own level object.
			level.lockImage = Obj("Lock" + i, true, level);
		}
	}

	static void Race()
	{
		// Ads(false) gives the race the adsShow component in place of the menu store.
		Ads(false);
		Add<soundManageJS>("Sounds").allSounds = new[] { Add<AudioSource>("EngineSound") };
		Add<musicManager>("Music").allMusics = new[] { Add<AudioSource>("RaceMusic") };
		Add<crowsSoundManager>("CrowdSounds").crowdSounds = Add<AudioSource>("Crowd");

		// The pauseMenu object is the car itself. Its Rigidbody is what Host.Frame moves by
		// velocity each frame, and PlayerCar, the camera target and speedSteering's player all
		// point back to this transform.
		pauseMenu race = Add<pauseMenu>("Car");
		race.gameObject.AddComponent<Rigidbody>();
		race.gameObject.AddComponent<triggerScript>();
		// The child is named "body" because finishline counts a collider of that name as the car,
		// and any other collider as the train.
		GameObject body = Obj("body", true, race);
		body.AddComponent<Collider>();
		body.AddComponent<MeshRenderer>();
		colorManagement colors = race.gameObject.AddComponent<colorManagement>();
		colors.body = body;
		colors.allTextures = new[] { "V02", "V08", "V11", "V16" }.Select(n => new Texture { name = n }).ToArray();

		race.PlayerCar = race.transform;
		race.camOutside = Add<Camera>("OutsideCamera");
		race.camScript = race.camOutside.gameObject.AddComponent<SmoothLookAt>();
		race.camScript.target = race.transform;
		race.camInside = Add<Camera>("InsideCamera", false);
		race.bridgecam = Add<Camera>("BridgeCamera", false);
		race.finishLineCamera = Add<Camera>("FinishLineCamera");
		race.skin_menu = new GUISkin();
		race.path1 = Add<path>("Path").transform;
		// The position is set after parenting, so it is a world position: waypoint0 to waypoint9
		// sit at z = 0, 100, up to 900.
		for (int i = 0; i < 10; i++) Obj("waypoint" + i, true, race.path1).transform.position = new Vector3(0, 0, 100 * i);
		// Each of the five lines gets its own finishline. All five share the same static flags,
		// and each one's Start clears them.
		race.LevelfinishLine = Enumerable.Range(1, 5).Select(i => Add<finishline>("FinishLine" + i).transform).ToArray();
		foreach (Transform line in race.LevelfinishLine) line.gameObject.AddComponent<Collider>();
		race.pausePanel = Obj("PausePanel", false);
		race.gameoverPanel = Obj("GameOverPanel", false);
		race.levelClearPanel = Obj("LevelClearPanel", false);
		race.normalClear = Obj("NormalClear", true, race.levelClearPanel.transform);
		race.level5 = Obj("Level5Clear", false, race.levelClearPanel.transform);
		race.gamePlayPanel = Obj("GamePlayPanel");
		race.trainWOnAnly = Obj("TrainWonAnalytics", false);
		race.refreshGameobject = Obj("Respawn");
		race.pauseAdShow = Add<menuAds>("PauseAds", false).gameObject;
		race.gameOverAdShow = Add<gameOverAdShow>("GameOverAds", false).gameObject;
		race.levelClearAdShow = Add<levelclearAd>("LevelClearAds", false).gameObject;

		speedSteering speed = Add<speedSteering>("Speed");
		speed.PlayerCar = race.transform;
		speed.speedtext = Add<Text>("SpeedText");

		boostCollectManager boost = Add<boostCollectManager>("Boost");
		boost.gameObject.AddComponent<AudioSource>();
		boost.pickSound = new AudioClip { name = "pick" };
		boost.player = race.transform;
		Obj("BoostIdle", true, boost);
		Obj("BoostTaken", false, boost);

		// trigger1 to trigger4 and Train are colliders with nothing else on them; Program finds
		// them by name and passes them to OnTriggerEnter by hand.
		for (int i = 1; i <= 4; i++) Obj("trigger" + i).AddComponent<Collider>();
		Obj("Train").AddComponent<Collider>();
	}
}
