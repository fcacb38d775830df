/*
 * Builds the menu scene: a main panel at the origin and five panels made by Panel, each parked at
 * x 20 with a To button on the main panel and a Back button of its own, both carrying a
 * MenuMovement set up by Slide. Each panel builder then fills its panel with buttons whose scripts
 * are wired through Add's callback. Once all panels are full, Build goes over every MenuMovement
 * and appends the boxed objects that Tapped finds under the panels it moves. As in the game scene,
 * no script wakes until Build returns, so all fields are set first.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Build;

/// <summary>
/// Scene 0, the menu, built in code. The camera shows x from -8.9 to 8.9 and y from -5 to 5; the
/// main panel is on screen, the other panels wait at x 20 and slide in over it.
/// </summary>
public static class MenuScene {

	/// <summary>
	/// x 20 lies past the view's right edge of 8.9; its negation, x -20, is where the main panel
	/// goes while another panel is shown.
	/// </summary>
	static readonly Vector3 Away = new Vector3(20, 0, 0);

	public static void Build () {
		Make("Main Camera", 0, 0, -10).Add<Camera>();
		Make("PlayerPrefsScript", 0, 0).Add<PlayerPrefsScript>();
		// At z -2 the loading screen lies in front of the panels at z 0, and its 20 by 12 box
		// covers the 17.8 by 10 view.
		var loading = Make("LoadingScreen", 0, 0, -2).Seen("Loading").Box(20, 12).Hidden();
		var ads = Make("Ads", 0, 0);
		ads.Add<AdMobPlugin>();
		ads.Add<AdsMainMenu>();

		var main = Make("MainMenu", 0, 0);
		Make("Title", 0, 0, 0, main).Text("Title").Add<Align>(a => a.side = Side.TOP);
		Make("PlayClassic", -3, 1, 0, main).Seen("PlayClassic").Box(3, 1).Add<PlayLevel>(p => { p.loadingScreen = loading; p.ads = ads; p.m_ClassicMode = true; });
		Make("PlayTime", 3, 1, 0, main).Seen("PlayTime").Box(3, 1).Add<PlayLevel>(p => { p.loadingScreen = loading; p.ads = ads; p.m_TimeMode = true; });
		var sound = Make("SoundButton", -7, 4, 0, main).Seen("SoundOn").Box(1, 1);
		Make("SoundLabel", -5.3f, 4, 0, main).Text("Sound").Box(2, 1).Add<Sound>(s => s.soundButton = sound);
		// GUIShift at x -9.3 is just past the view's left edge and has neither renderer nor box.
		Make("GUIShift", -9.3f, 4, 0, main).Add<PrzesuniecieGUI>(p => p.lista = new[] { sound });
		Make("AdsControlHide", 5.5f, 4, 0, main).Text("Hide ads").Box(2, 1).Add<AdsControl>(a => { a.numeros = 1; a.hide = true; });
		Make("AdsControlShow", 7.8f, 4, 0, main).Text("Show ads").Box(2, 1).Add<AdsControl>(a => { a.numeros = 1; a.show = true; });
		var music = Make("Music", 0, 0);
		music.Add<AudioSource>();
		music.Add<ChangeMusic>(m => m.music = new[] { Clip("MenuMusic0"), Clip("MenuMusic1"), Clip("MenuMusic2") });
		// SoundOnOff is added only after Music exists, since its listener list holds that object.
		sound.Add<SoundOnOff>(s => { s.listener = new[] { music }; s.soundOn = Tex("SoundOn"); s.soundOff = Tex("SoundOff"); });

		// The To buttons land at x -6, -3, 0, 3 and 6 on the main panel, in this order.
		Sceneries(Panel("Scenery", main, -6));
		Settings(Panel("Settings", main, -3));
		HowToPlay(Panel("HowToPlay", main, 0));
		Achievements(Panel("Achievements", main, 3));
		var stats = Panel("Statistics", main, 6);
		// Three texts at x -6, -1 and 4 from the panel, each with exactly one of its three page
		// flags set.
		for (int i = 1; i <= 3; i++) {
			int page = i;
			Make("Stats" + i, -11 + 5 * i, 0, 0, stats).Text("").Add<Statistics>(s => { s.strona1 = page == 1; s.strona2 = page == 2; s.strona3 = page == 3; });
		}
		// Now that the panels are full: each slide also lists the buttons of the panels it moves,
		// so that the panel going away can't be tapped and the one coming back can.
		foreach (var m in Engine.Live().Select(g => g.GetComponent<MenuMovement>()).Where(m => m != null)) {
			// Index 0 of each array is the panel root Slide put there, so Tapped walks that whole
			// tree: a To button appends every boxed object under the main panel, itself included,
			// and every one under its own panel, such as its Back button.
			m.GUIappearing = m.GUIappearing.Concat(Tapped(m.GUIappearing[0].transform)).ToArray();
			m.GUIhiding = m.GUIhiding.Concat(Tapped(m.GUIhiding[0].transform)).ToArray();
		}
	}

	/// <summary>Each object under a panel that carries a collider.</summary>
	static IEnumerable<GameObject> Tapped (Transform panel) {
		// Depth first, a child before its descendants; whether an object is active does not
		// matter, so boxes on switched-off pages are listed too.
		foreach (Transform child in panel) {
			if (child.GetComponent<Collider>() != null)
				yield return child.gameObject;
			foreach (var g in Tapped(child))
				yield return g;
		}
	}

	/// <summary>A panel waiting off screen, its To... button on the main panel, and its Back button.</summary>
	static GameObject Panel (string name, GameObject main, float x) {
		// The panel has no parent, and Make adds its place to its children's offsets: Back at (-7,
		// -4) lands at (13, -4).
		var panel = Make(name + "Panel", Away.x, 0);
		// To shows the panel at the origin and sends main to x -20; Back shows main at the origin
		// and sends the panel back to x 20.
		Make("To" + name, x, -1.5f, 0, main).Text(name).Box(2.5f, 1).Add<MenuMovement>(m => Slide(m, panel, main, -Away));
		Make("Back", -7, -4, 0, panel).Text("Back").Box(2, 1).Add<MenuMovement>(m => Slide(m, main, panel, Away));
		return panel;
	}

	/// <summary>
	/// The arrays pair by index: show goes to the origin and hide to away, both with a time of 0.5.
	/// </summary>
	static void Slide (MenuMovement m, GameObject show, GameObject hide, Vector3 away) {
		m.GUIappearing = new[] { show };
		m.appearingTransform = new[] { Vector3.zero };
		m.GUIhiding = new[] { hide };
		m.hidingTransform = new[] { away };
		m.time = 0.5f;
	}

	/// <summary>
	/// Six buttons at x -6, -3.6, -1.2, 1.2, 3.6 and 6, each given its index as level number and
	/// the skybox at that index; the shared glow lies 0.1 behind them.
	/// </summary>
	static void Sceneries (GameObject panel) {
		var glow = Make("SceneryGlow", 0, 0, 0.1f, panel).Seen("Glow");
		var buttons = new GameObject[6];
		var skyboxes = new Material[6];
		for (int i = 0; i < 6; i++) {
			int n = i;
			skyboxes[i] = Mat("Skybox" + i);
			buttons[i] = Make("Scenery" + i, -6 + 2.4f * i, 1, 0, panel).Seen("Scenery" + i).Box(2, 2);
			buttons[i].Add<ChooseLevel>(c => { c.levelNumber = n; c.skybox = skyboxes[n]; c.glow = glow; });
		}
		glow.Add<ScenerySelectAndGlow>(s => { s.Scenerie = buttons; s.skybox = skyboxes; });
	}

	/// <summary>
	/// Only the low button sets low; the high one keeps the default, and both share one glow that
	/// is handed both buttons.
	/// </summary>
	static void Settings (GameObject panel) {
		var glow = Make("GraphicsGlow", 0, 0, 0.1f, panel).Seen("Glow");
		var low = Make("GraphicsLow", -2, 0, 0, panel).Text("Low").Box(2, 1);
		low.Add<SettingClick>(s => { s.low = true; s.glow = glow; });
		var high = Make("GraphicsHigh", 2, 0, 0, panel).Text("High").Box(2, 1);
		high.Add<SettingClick>(s => s.glow = glow);
		glow.Add<SettingGlow>(s => { s.low = low; s.high = high; });
	}

	static void HowToPlay (GameObject panel) {
		var pages = new GameObject[3];
		var markers = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Only the first page stays on; the markers at x -1, 0 and 1 stand for the three
			// pages.
			pages[i] = Make("HTPPage" + (i + 1), 0, 2, 0.1f, panel).Seen("HowToPlay" + (i + 1));
			markers[i] = Make("HTPMarker" + (i + 1), -1 + i, -4, 0, panel).Seen("Page");
			if (i > 0)
				pages[i].Off();
		}
		var book = Make("HowToPlay", 0, 0, 0, panel).Add<HowToPlay>(h => { h.matPageChosen = Mat("PageChosen"); h.matPage = Mat("Page"); h.Pages = pages; h.PagesMarker = markers; });
		// Next and Prev share one HowToPlay holder and differ only in their step, +1 or -1.
		Make("HTPNext", 6, -4, 0, panel).Text(">").Box(1, 1).Add<HowToPlayChangePage>(c => { c.ElementsHTP = book.gameObject; c.liczba = 1; });
		Make("HTPPrev", 3, -4, 0, panel).Text("<").Box(1, 1).Add<HowToPlayChangePage>(c => { c.ElementsHTP = book.gameObject; c.liczba = -1; });
		var splash = Effect("BloodSplash", "Splash");
		Make("HTPDwarf", 0, -1.5f, 0, panel).Seen("Dwarf").Box(1, 2).Add<HTPBloodParticles>(h => { h.BloodSplash = splash; h.wysokosc = 1; });
	}

	/// <summary>34 tiles, eight to a page, each with the progress flag and target its description names.</summary>
	static void Achievements (GameObject panel) {
		var text = Make("AchievementText", 0, -2, 0, panel).Text("");
		var glow = Make("AchievementGlow", -6, 2.5f, 0.1f, panel).Seen("Glow");
		var pages = new GameObject[5];
		var markers = new GameObject[5];
		for (int p = 0; p < 5; p++) {
			pages[p] = Make("AchPage" + (p + 1), 0, 0, 0, panel);
			markers[p] = Make("AchMarker" + (p + 1), -2 + p, -4, 0, panel).Seen("Page");
		}
		var locked = Tex("Locked");
		var tiles = new GameObject[34];
		for (int i = 0; i < 34; i++) {
			// Four tiles to a row, two rows to a page: i % 4 gives x -6, -2, 2 or 6, i % 8 / 4
			// gives y 2.5 or 0.5, and i / 8 the page; tile 13 sits on page 1 at (-2, 0.5), and
			// tiles 32 and 33 alone fill the last page.
			tiles[i] = Make("Achievement" + i, -6 + 4 * (i % 4), 2.5f - 2 * (i % 8 / 4), 0, pages[i / 8]).Seen("Locked").Box(3, 1.6f);
			var w = tiles[i].Add<AchievementWall>(a => { a.Opis = text; a.Glow = glow; a.Locked = locked; });
			w.AchievID = i;
			w.Unlocked = Tex("Achievement" + i);
			w.pierwszy = i == 0;
			// The target is 100 unless listed: tile 5 gets 10000, tile 4 gets 2323, and tiles 3,
			// 24, 25 and 26 get 500.
			w.liczba = i switch { 4 => 2323, 5 => 10000, 20 => 1000, 3 or 24 or 25 or 26 => 500, 9 or 12 => 200, 10 or 13 => 300, _ => 100 };
			// Each tile sets at most one of these flags; tiles 0, 1, 14, 15, 21 to 23 and 27 to 33
			// set none.
			w.SUMA_ZABITYCH = i >= 2 && i <= 5;
			w.ILOSC_CM_INT = i == 6;
			w.ILOSC_TM_INT = i == 7;
			w.HIGHSCORE = i >= 8 && i <= 10;
			w.HIGHSCORE_TM = i >= 11 && i <= 13;
			w.Zabici_Latajacy = i == 16;
			w.Zabici_Silni = i == 17;
			w.Zabici_Gornicy = i == 18;
			w.Zabici_Grubi = i == 19;
			w.Zabici_Zwykli = i == 20;
			w.Zabici_Booster_Lod = i == 24;
			w.Zabici_Booster_Laser = i == 25;
			w.Zabici_Booster_Swipe = i == 26;
		}
		// Pages 1 to 4 are switched off only once their tiles are built, leaving the first page
		// on.
		for (int p = 1; p < 5; p++)
			pages[p].Off();
		// The wall gets tile 0, the only tile built with its pierwszy flag set.
		var wall = Make("AchievementPages", 0, 0, 0, panel).Add<AchievementPages>(a => { a.matPageChosen = Mat("PageChosen"); a.matPage = Mat("Page"); a.Opis = text; a.Glow = glow; a.Pages = pages; a.PagesMarker = markers; a.pierwszy = tiles[0]; });
		Make("AchNext", 6, -4, 0, panel).Text(">").Box(1, 1).Add<AchievementChangePage>(c => { c.ElementsAchiev = wall.gameObject; c.liczba = 1; });
		Make("AchPrev", 3, -4, 0, panel).Text("<").Box(1, 1).Add<AchievementChangePage>(c => { c.ElementsAchiev = wall.gameObject; c.liczba = -1; });
	}
}
