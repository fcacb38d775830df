/*
 * Builds the game scene as a tree of objects, made with Build's helpers, with each script's public
 * fields filled in at once by Add's callback. Build lays out the camera, the game objects, the
 * retry, menu and pause controls, the achievement view, the lose and score GUI and the tutorial.
 * It then calls Spawner and Boosters, which make the dwarf, effect and pickup prefabs those
 * scripts are handed, while Sceneries fills the six backdrops. Engine.Load runs this with its
 * building flag set and wakes scripts only after it returns, so every field is set before any
 * Awake and switching objects off here sends no OnDisable.
 */
using UnityEngine;
using static Build;

/// <summary>
/// Scene 1, the game, built in code. The camera at z -10 looks along +z and shows x from -8.9 to
/// 8.9 and y from -2 to 8. Dwarfs come from the spawner at z 30 and walk on the ground (y 0)
/// toward the target at z -2; the GUI stands in front of them at z -5 and nearer.
/// </summary>
public static class GameScene {

	public static void Build () {
		Make("Main Camera", 0, 3, -10).Add<Camera>();
		var prefs = Make("PlayerPrefsScript", 0, 0).Add<PlayerPrefsScript>();
		var game = Make("Game", 0, 0);
		game.Add<GameScript>(g => g.classicMode = true);
		game.Add<DualTouch>();
		// The trail sits at z -9, one unit from the camera, nearer to it than any other object of
		// the scene.
		var swipe = game.Add<SwipeDetector>(d => d.trail = Make("Trail", 0, 0, -9).Seen("Trail"));
		swipe.trail.Add<ParticleDeath>();
		game.Add<AudioSource>();
		game.Add<SoundPlayer>();
		// Both targets carry celscript; only the flying one sets latajacy, and it sits 5 units
		// higher.
		Make("Target", 0, 0, -2).Add<celscript>();
		Make("FlyingTarget", 0, 5, -2).Add<celscript>(c => c.latajacy = true);
		Sceneries();
		Make("Effects", 0, 3, 10).Seen("Fog").Add<SettingsFX>();
		Make("PreviewModel", 0, 1, 5).Seen("DwarfModel").Add<DestroyModels>();
		var music = Make("Music", 0, 0);
		music.Add<AudioSource>();
		music.Add<ChangeMusic>(m => m.music = new[] { Clip("GameMusic0"), Clip("GameMusic1") });

		// The loading screen at z -8 lies in front of the GUI, and its 20 by 12 box covers the
		// whole 17.8 by 10 view; Hidden switches off its renderer and that box alike.
		var loading = Make("LoadingScreen", 0, 3, -8).Seen("Loading").Box(20, 12).Hidden();
		// Retry and BackToMenu start at y -10, below the view's bottom edge of -2, with their
		// boxes off so no ray can hit them there; the appearingTransform entries handed to
		// LoseGUIScript below pair with them by index and keep their x and z, 11 units higher.
		var retry = Make("Retry", -3, -10, -6).Seen("Retry").Box(2.5f, 1);
		retry.GetComponent<Collider>().enabled = false;
		retry.Add<RetryButton>(r => r.loadingScreen = loading);
		var menu = Make("BackToMenu", 3, -10, -6).Seen("BackToMenu").Box(2.5f, 1);
		menu.GetComponent<Collider>().enabled = false;
		menu.Add<BackToMenu>(b => { b.loadingScreen = loading; b.levelNumber = 0; });
		var pause = Make("Pause", 8, 7.5f, -5).Seen("Pause").Box(1, 1);
		pause.Add<PauseScript>();
		var resume = Make("Resume", 8, 6.3f, -5).Seen("Resume").Box(1, 1);
		resume.Add<ResumeScript>();

		// The view is built at y 20, above the view's top edge of 8, and its places and count take
		// it as parent, so Make adds its position: Place0 lands at (-3, 20, -6) and Place3 at (3,
		// 20, -6).
		var view = Make("AchievementView", 0, 20, -6);
		var places = new GameObject[4];
		for (int i = 0; i < 4; i++)
			places[i] = Make("Place" + i, -3 + 2 * i, 0, 0, view).Seen("Empty").Off();
		var count = Make("AchievementCount", 4.5f, 0, 0, view).Text("");
		// One texture per achievement, 34 in all, the same count as the tiles on the menu scene's
		// achievement wall.
		var achievements = new Texture[34];
		for (int i = 0; i < 34; i++)
			achievements[i] = Tex("Achievement" + i);
		view.Add<AchievementsList>(a => { a.Places = places; a.nonStatAchievementsTexture = achievements; a.empty = Tex("Empty"); a.liczba = count.GetComponent<TextMesh>(); a.pozycja = new Vector3(0, 5, -6); });
		prefs.kabanosy = view;

		// LoseGUI comes before Score: ScoreChange takes the lose screen from LoseGUIScript's Start.
		var lose = Make("LoseGUI", 0, 0).Add<LoseGUIScript>(l => {
			l.deadScreen = Make("DeadScreen", 0, 3, -4).Seen("DeadScreen").Hidden();
			l.AchievementView = view;
			l.GUIappearing = new[] { retry, menu };
			l.appearingTransform = new[] { new Vector3(-3, 1, -6), new Vector3(3, 1, -6) };
			// Each hiding target is its GUIhiding object's place moved up by 20: Score (0, 7.5,
			// -5) pairs with (0, 27.5, -5), Pause (8, 7.5) with (8, 27.5) and Resume (8, 6.3) with
			// (8, 26.3), so GUIhiding must keep the order score, pause, resume.
			l.hidingTransform = new[] { new Vector3(0, 27.5f, -5), new Vector3(8, 27.5f, -5), new Vector3(8, 26.3f, -5) };
			l.time = 0.5f;
		});
		var score = Make("Score", 0, 7.5f, -5);
		// GUIhiding can be set here, after Add has returned, because no script runs until Build is
		// done.
		lose.GUIhiding = new[] { score, pause, resume };
		// The score texts and lives are children of Score, so their x and y are offsets from (0,
		// 7.5, -5): ScoreText lands at (-7, 7.5, -5) and Life2 at (5.5, 7.5, -5).
		var scoreText = Make("ScoreText", -7, 0, 0, score).Text("");
		scoreText.Add<ColorChange>();
		var best = Make("BestText", -7, -0.7f, 0, score).Text("");
		var clock = Make("TimeText", 0, 0, 0, score).Text("");
		var livesText = Make("LivesText", 2, 0, 0, score).Text("");
		var lives = new GameObject[3];
		for (int i = 0; i < 3; i++)
			lives[i] = Make("Life" + i, 3.5f + i, 0, 0, score).Seen("Life");
		// ScoreChange and ScoreChange_TM share this object and the same four text meshes; only
		// this one gets the life textures and icons, only the next one the starting time of 60.
		score.Add<ScoreChange>(s => {
			s.GUIScore = scoreText.GetComponent<TextMesh>();
			s.GUIBest = best.GetComponent<TextMesh>();
			s.GUITime = clock.GetComponent<TextMesh>();
			s.GUILife = livesText.GetComponent<TextMesh>();
			s.LivesObjects = lives;
			s.life = Tex("Life");
			s.life2 = Tex("LifeLost");
			s.LoseGUI = lose.gameObject;
		});
		score.Add<ScoreChange_TM>(s => {
			s.GUIScore = scoreText.GetComponent<TextMesh>();
			s.GUIBest = best.GetComponent<TextMesh>();
			s.GUITime = clock.GetComponent<TextMesh>();
			s.GUILife = livesText.GetComponent<TextMesh>();
			s.startingTime = 60;
			s.LoseGUI = lose.gameObject;
		});
		score.Add<Modes>(m => { m.GUItext = score; m.notInClassicMode = new[] { clock }; m.notInTimeMode = new[] { livesText, lives[0], lives[1], lives[2] }; });
		// At (-8.3, -1.5) this button lies just inside the view's bottom-left corner.
		Make("BukajKsum", -8.3f, -1.5f, -5).Seen("BukajKsum").Box(1, 1).Add<BukajKsum>(b => b.Score = score);

		// Both tutorial objects start switched off.
		var tutorial = Make("Tutorial", 0, 0).Add<Tutorial>(t => t.tutorialoweObiekty = new[] { Make("TutorialHand", 0, 1, -5).Seen("Hand").Off(), Make("TutorialText", 0, 5, -5).Text("Tap the dwarfs before they reach you!").Off() });
		// The tutorial hides only Pause and Resume, with the same two targets LoseGUI uses for
		// them.
		tutorial.gameObject.Add<TutorialTransform>(t => { t.GUIhiding = new[] { pause, resume }; t.hidingTransform = new[] { new Vector3(8, 27.5f, -5), new Vector3(8, 26.3f, -5) }; t.time = 0.5f; });

		Spawner();
		Boosters();
	}

	static void Boosters () {
		// As a prefab the glow is never live, hit or sent messages; BoosterSpawner only gets it as
		// a template.
		var glow = Engine.Prefab(Make("BoosterGlow", 0, 0).Seen("BoosterGlow"));
		var places = new GameObject[3];
		// Three places at x -5, 0 and 5, half a unit up, at z -4 in front of the targets.
		for (int i = 0; i < 3; i++)
			places[i] = Make("BoosterPlace" + i, -5 + 5 * i, 0.5f, -4);
		Make("BoosterSpawner", 0, 0).Add<BoosterSpawner>(b => {
			b.GlowTemplate = glow;
			b.ChosenPlaces = places;
			b.LaserBooster = Pickup("LaserPickup", c => c.IsThisLaser = true);
			b.SwipeBooster = Pickup("SwipePickup", c => c.IsThisSwipe = true);
			b.FreezeBooster = Pickup("FreezePickup", c => c.IsThisFreeze = true);
		});
		var bar = Make("BoosterBar", 0, 6, -5);
		bar.Add<GUIBoosterManager>();
		// The fill's holder sits at z -5.1, a tenth nearer the camera than the frame's at -5, so
		// the fill lies in front of the frame.
		Make("BarFrame", 0, 0, 0, bar).Seen("BarFrame").Hidden();
		var fill = Make("Bar", 0, 6, -5.1f);
		fill.Add<BarManager>(m => m.max = 4);
		Make("BarFill", 0, 0, 0, fill).Seen("BarFill").Hidden();
		// Text adds the renderer that Hidden then switches off.
		Make("BoosterDescription", 0, 5.3f, -5).Text("").Hidden().Add<DescriptionBooster>();
	}

	/// <summary>
	/// Makes a tappable 1.5 by 1.5 pickup prefab; BoosterClick gets a lifetime of 5 and the booster
	/// sound before kind runs, so kind sets its own flag and could override those two.
	/// </summary>
	static GameObject Pickup (string name, System.Action<BoosterClick> kind) {
		var pickup = Engine.Prefab(Make(name, 0, 0).Seen(name).Box(1.5f, 1.5f));
		pickup.Add<BoosterClick>(c => { c.lifetime = 5; c.BoosterSound = Clip("BoosterSound"); kind(c); });
		return pickup;
	}

	/// <summary>
	/// The six sceneries stand at z 40, behind the spawner at z 30, and all start off; Scenes pairs
	/// them by index with the six skybox materials.
	/// </summary>
	static void Sceneries () {
		var sceneries = new GameObject[6];
		var skyboxes = new Material[6];
		for (int i = 0; i < 6; i++) {
			sceneries[i] = Make("Scenery" + i, 0, 3, 40).Seen("Scenery" + i).Off();
			skyboxes[i] = Mat("Skybox" + i);
		}
		// Kura is a child of the last scenery, so Make places it at (3, 3, 46), and it is live
		// only while that scenery is on.
		var kura = Make("Kura", 3, 0, 6, sceneries[5]).Seen("Chicken");
		kura.Add<Animator>();
		kura.Add<KuraRandomFrame>();
		Make("Sceneries", 0, 0).Add<Scenes>(s => { s.Scenerie = sceneries; s.skybox = skyboxes; });
	}

	static void Spawner () {
		// One splash prefab, one explosion prefab and two decal prefabs, both named BloodDecal,
		// are shared by every dwarf below.
		var splash = Effect("BloodSplash", "Splash");
		var decals = new[] { Engine.Prefab(Make("BloodDecal", 0, 0).Seen("BloodDecal0")), Engine.Prefab(Make("BloodDecal", 0, 0).Seen("BloodDecal1")) };
		var explosion = Effect("Explosion", "Boom");
		var laser = Engine.Prefab(Make("Laser", 0, 0.5f, -3).Seen("Laser").Box(0.3f, 0.3f, 1.5f));
		laser.Add<Rigidbody>(r => r.useGravity = false);
		laser.Add<AudioSource>(a => { a.clip = Clip("LaserSound"); a.enabled = false; });
		laser.Add<LaserBooster>(l => { l.speed = 1; l.lifetime = 2; });
		// The small dwarfs come first because the fat dwarf's GrubyKrasnalExplode is handed all
		// three; they are scaled to 0.7 with KrasnalBehavoiur disabled.
		var small = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			small[i] = Krasnal("MalyKrasnal" + (i + 1), 1, 3, 1, splash, decals, laser);
			small[i].transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
			small[i].GetComponent<KrasnalBehavoiur>().zwykly = true;
			small[i].GetComponent<KrasnalBehavoiur>().enabled = false;
			small[i].Add<Rigidbody>();
			small[i].Add<Force>();
			small[i].Add<ColliderCoroutine>(c => c.Bsize = new Vector3(2, 2, 2));
		}
		// Krasnal's numbers are life, speed and points, so the plain dwarf is 1, 3, 1 and the
		// strong one 3, 2, 3.
		var plain = Krasnal("Krasnal", 1, 3, 1, splash, decals, laser);
		plain.GetComponent<KrasnalBehavoiur>().zwykly = true;
		var strong = Krasnal("SilnyKrasnal", 3, 2, 3, splash, decals, laser);
		strong.GetComponent<KrasnalBehavoiur>().silny = true;
		var fat = Krasnal("GrubyKrasnal", 2, 2, 2, splash, decals, laser);
		fat.GetComponent<KrasnalBehavoiur>().gruby = true;
		fat.Add<GrubyKrasnalExplode>(g => { g.Small1 = small[0]; g.Small2 = small[1]; g.Small3 = small[2]; });
		var flying = Krasnal("LatajacyKrasnal", 1, 3, 2, splash, decals, laser);
		flying.GetComponent<KrasnalBehavoiur>().latajacy = true;
		var miner = Krasnal("WybuchajacyKrasnal", 1, 3, 3, splash, decals, laser);
		miner.GetComponent<KrasnalBehavoiur>().gornik = true;
		miner.Add<WybuchajacyExplode>(w => w.FX_wybuch = explosion);

		// The spawner at z 30 is stretched to 12 units on x and hands Spawner its own transform.
		var spawner = Make("Spawner", 0, 0, 30);
		spawner.transform.localScale = new Vector3(12, 1, 1);
		spawner.Add<Spawner>(s => { s.krasnalprefab = plain; s.krasnalprefab2 = strong; s.grubykrasnal = fat; s.latajacykrasnal = flying; s.WybuchajacyKrasnal = miner; s.spawnerTransform = spawner.transform; s.ktory = new bool[3]; });
	}

	/// <summary>A dwarf prefab: a box to tap, an animator, and shirt, sleeves and face drawn at random.</summary>
	static GameObject Krasnal (string name, int life, int speed, int points, GameObject splash, GameObject[] decals, GameObject laser) {
		// A dwarf is built at the origin, so its parts' offsets are also their world places, and
		// Prefab marks it together with everything under it.
		var g = Engine.Prefab(Make(name, 0, 0).Seen(name).Box(1, 2, 1));
		g.Add<Animator>();
		g.Add<KrasnalBehavoiur>(k => { k.life = life; k.speed = speed; k.score = points; k.BloodSplash = splash; k.BloodSplashes = decals; k.Laser = laser; });
		g.Add<KrasnalLookRandomize>(k => {
			k.koszulka = Part("Koszulka", 0, 0.3f, g);
			k.rekawL = Part("RekawL", -0.5f, 0.3f, g);
			k.rekawP = Part("RekawP", 0.5f, 0.3f, g);
			k.twarz = Part("Twarz", 0, 0.8f, g);
			k.Koszulki = new[] { Sprite("Shirt0"), Sprite("Shirt1"), Sprite("Shirt2") };
			k.Rekawy = new[] { Sprite("Sleeve0"), Sprite("Sleeve1"), Sprite("Sleeve2") };
			k.Twarze = new[] { Sprite("Face0"), Sprite("Face1"), Sprite("Face2"), Sprite("Face3") };
		});
		return g;
	}

	/// <summary>
	/// A part sits 0.1 nearer the camera than its dwarf and gets a SpriteRenderer with no sprite
	/// set here.
	/// </summary>
	static GameObject Part (string name, float x, float y, GameObject dwarf) {
		var part = Make(name, x, y, -0.1f, dwarf);
		part.AddComponent<SpriteRenderer>();
		return part;
	}
}
