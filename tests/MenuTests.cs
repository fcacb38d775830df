/*
 * Drives the menu scene through Host taps and checks what each button does: starting either mode,
 * choosing scenery and graphics, the sound toggle, sliding panels, the how-to-play pages, the
 * achievement wall, statistics, ads and music. Results are read from object positions, texture and
 * text names, PlayerPrefs, and the console output the Play base class captures. That output holds
 * lines such as "ads: banner hidden" and "sound <clip> (<object>)". After a panel button, tests
 * run the engine for a while before tapping inside that panel, letting it finish sliding in.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void PlayClassicShowsLoadingHidesBannerAndStartsTheGame () {
		// The saved best score of 42 is shown as Best Score once the game starts.
		PlayerPrefs.SetInt("HighScore", 42);
		Host.Start();
		// The loading screen's renderer is taken from the menu before the tap and checked after
		// the game scene has loaded.
		var loading = Find("LoadingScreen").GetComponent<Renderer>();
		Host.Tap("PlayClassic");
		Assert.True(loading.enabled);
		Assert.Contains("ads: banner hidden", Log);
		Assert.Equal(1, Engine.Scene);
		Assert.True(GameScript.ClassicMode);
		Assert.Equal("Score: 0", Text("ScoreText"));
		Assert.Equal("L: 3", Text("LivesText"));
		Assert.Equal("Best Score: 42", Text("BestText"));
	}

	[Fact]
	public void PlayTimeStartsTheClock () {
		StartGame("PlayTime");
		Assert.True(GameScript.TimeMode);
		// The clock already reads 0:59 after the game's first frame.
		Assert.Equal("0:59", Text("TimeText"));
	}

	[Fact]
	public void SceneryIsLoggedGlowsAndSetsTheSkybox () {
		Host.Start();
		Host.Tap("ToScenery");
		// One second lets the scenery panel slide in before its buttons are tapped.
		Engine.Run(1);
		Host.Tap("Scenery3");
		Assert.Contains("Scenery: 3", Log);
		Assert.Equal("Skybox3", RenderSettings.skybox.name);
		Assert.Equal(Find("Scenery3").transform.position.x, Find("SceneryGlow").transform.position.x);
		// Reloading the menu puts the glow back on the saved choice, Scenery3.
		Engine.Load(0);
		Engine.Frame();
		Assert.Equal(Find("Scenery3").transform.position.x, Find("SceneryGlow").transform.position.x);
		Assert.Equal(Find("Scenery3").transform.position.y, Find("SceneryGlow").transform.position.y);
		Host.Tap("PlayClassic");
		// The game shows the chosen scenery's model, not Scenery0, and keeps its skybox.
		Assert.True(Find("Scenery3").activeSelf);
		Assert.DoesNotContain(Engine.Live(), g => g.name == "Scenery0");
		Assert.Equal("Skybox3", RenderSettings.skybox.name);
	}

	[Fact]
	public void GraphicsLowIsSavedAndGlows () {
		Host.Start();
		Host.Tap("ToSettings");
		Engine.Run(1);
		Host.Tap("GraphicsLow");
		// Low graphics is saved as 1 and High as 0.
		Assert.Equal(1, PlayerPrefs.GetInt("Graphics"));
		Assert.Equal(Find("GraphicsLow").transform.position.x, Find("GraphicsGlow").transform.position.x);
		Engine.Load(1);
		Engine.Frame();
		// A game loaded with low graphics has no Effects object.
		Assert.DoesNotContain(Engine.Live(), g => g.name == "Effects");
		Engine.Load(0);
		Engine.Frame();
		Host.Tap("ToSettings");
		Engine.Run(1);
		Host.Tap("GraphicsHigh");
		Assert.Equal(0, PlayerPrefs.GetInt("Graphics"));
		Assert.Equal(Find("GraphicsHigh").transform.position.x, Find("GraphicsGlow").transform.position.x);
		Host.Tap("Back");
		Engine.Run(1);
		Host.Tap("PlayClassic");
		Assert.NotNull(Find("Effects"));
		var spawner = Quiet();
		Dwarf(spawner.krasnalprefab, 0, 10);
		Host.Tap("Krasnal(Clone)");
		// With high graphics a kill leaves a blood decal at y 0.003.
		Assert.Equal(0.003f, Find("BloodDecal(Clone)").transform.position.y);
	}

	[Fact]
	public void SoundStartsOffBeforeTheFirstGameAndToggles () {
		Host.Start();
		var music = Find("Music").GetComponent<AudioSource>();
		// Fresh settings start with sound off, so no menu music is logged.
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.DoesNotContain("sound MenuMusic", Log);
		Assert.Equal("SoundOff", Texture("SoundButton"));
		Host.Tap("SoundButton");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Contains("sound " + music.clip.name + " (Music)", Log);
		Assert.Equal("SoundOn", Texture("SoundButton"));
		// The label toggles sound just like the button, and turning sound off disables the music
		// source.
		Host.Tap("SoundLabel");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.False(music.enabled);
		Assert.Equal("SoundOff", Texture("SoundButton"));
		Host.Tap("PlayClassic");
		var spawner = Quiet();
		Dwarf(spawner.krasnalprefab, 0, 10);
		Host.Tap("Krasnal(Clone)");
		// One frame runs so that any sound from the kill would be logged.
		Engine.Frame();
		Assert.DoesNotContain("sound Splash", Log);
		// Sound is switched on mid-game through PlayerPrefs, and the next splash and explosion are
		// logged, so the setting is read when a sound plays.
		PlayerPrefs.SetInt("Sound", 1);
		Dwarf(spawner.krasnalprefab, 0, 10);
		Host.Tap("Krasnal(Clone)");
		Dwarf(spawner.WybuchajacyKrasnal, 0, 10);
		Host.Tap("WybuchajacyKrasnal(Clone)");
		Engine.Frame();
		Assert.Contains("sound Splash (BloodSplash(Clone))", Log);
		Assert.Contains("sound Boom (Explosion(Clone))", Log);
	}

	[Fact]
	public void PanelsSlideInAndBackOut () {
		Host.Start();
		Host.Tap("ToAchievements");
		// Half a second finishes a slide: the achievements panel reaches the origin and the main
		// menu reaches x = -20.
		Engine.Run(0.5f);
		Assert.Equal(Vector3.zero, Find("AchievementsPanel").transform.position);
		Assert.Equal(new Vector3(-20, 0, 0), Find("MainMenu").transform.position);
		Host.Tap("Back");
		Engine.Run(0.5f);
		Assert.Equal(Vector3.zero, Find("MainMenu").transform.position);
		Assert.Equal(new Vector3(20, 0, 0), Find("AchievementsPanel").transform.position);
		Host.Tap("ToScenery");
		Engine.Run(0.1f);
		// ToSettings is tapped while the scenery panel is still moving, and the settings panel
		// stays off-screen at x = 20.
		Host.Tap("ToSettings");
		Engine.Run(1);
		Assert.Equal(new Vector3(20, 0, 0), Find("SettingsPanel").transform.position);
	}

	[Fact]
	public void HowToPlayPagesWrapAndTheDwarfSplashes () {
		Host.Start();
		Host.Tap("ToHowToPlay");
		Engine.Run(1);
		// Prev on the first page wraps to page 3, and page 1 is no longer live.
		Host.Tap("HTPPrev");
		Assert.True(Find("HTPPage3").activeSelf);
		Assert.DoesNotContain(Engine.Live(), g => g.name == "HTPPage1");
		Assert.Equal("PageChosen", Find("HTPMarker3").GetComponent<Renderer>().sharedMaterial.name);
		Host.Tap("HTPNext");
		Assert.True(Find("HTPPage1").activeSelf);
		Assert.Equal("PageChosen", Find("HTPMarker1").GetComponent<Renderer>().sharedMaterial.name);
		Host.Tap("HTPDwarf");
		var splash = Find("BloodSplash(Clone)");
		Assert.Equal(5, splash.layer);
		// A tap on the demo dwarf makes a splash on layer 5, one unit above the dwarf.
		Assert.Equal(Find("HTPDwarf").transform.position.y + 1, splash.transform.position.y);
	}

	[Fact]
	public void WallShowsLocksDescriptionsProgressAndPages () {
		PlayerPrefs.SetInt("Bloody Welcome", 1);
		PlayerPrefs.SetInt("SumaZabitych", 137);
		Host.Start();
		Assert.Equal("The Dark Forest\nPlay in The Dark Forest", Text("AchievementText"));
		Assert.Equal("Achievement2", Texture("Achievement2"));
		Assert.Equal("Locked", Texture("Achievement3"));
		Host.Tap("ToAchievements");
		Engine.Run(1);
		Host.Tap("Achievement3");
		// A locked achievement shows its progress from SumaZabitych: 137 of 500.
		Assert.Equal("Zombie Dwarfs Slayer\nKill 500 zombie dwarfs\n(137/500)", Text("AchievementText"));
		Host.Tap("Achievement2");
		Assert.Equal("Bloody Welcome\nKill 100 zombie dwarfs", Text("AchievementText"));
		// Prev on the first wall page wraps to the last page, with the glow on Achievement32; Next
		// wraps back to Achievement0.
		Host.Tap("AchPrev");
		Assert.Equal("Village\nPlay in the Village", Text("AchievementText"));
		Assert.Equal(Find("Achievement32").transform.position.x, Find("AchievementGlow").transform.position.x);
		Host.Tap("AchNext");
		Assert.True(Find("Achievement0").activeInHierarchy);
	}

	[Fact]
	public void StatisticsShowTheSavedCounts () {
		PlayerPrefs.SetInt("SumaZabitych", 12);
		// The saved "Temple" count feeds the "Sunken Temple" statistics line.
		PlayerPrefs.SetInt("Temple", 4);
		PlayerPrefs.SetInt("Ilosc_CM", 3);
		Host.Start();
		Assert.Contains("Total: 12", Text("Stats1"));
		Assert.Contains("Sunken Temple: 4", Text("Stats2"));
		Assert.Contains("Classic Mode: 3", Text("Stats3"));
	}

	[Fact]
	public void BannerIsShownAtStartAndAdsControlHidesAndShowsIt () {
		Host.Start();
		var plugin = Find("Ads").GetComponent<AdMobPlugin>();
		Assert.Contains("ads: banner created", Log);
		Assert.True(plugin.bannerShown);
		Host.Tap("AdsControlHide");
		Assert.False(plugin.bannerShown);
		Host.Tap("AdsControlShow");
		Assert.True(plugin.bannerShown);
		// adscounter is static, so it is reset before counting games.
		BackToMenu.adscounter = 0;
		for (int game = 1; game <= 4; game++) {
			Host.Tap("PlayClassic");
			LoseAllLives(Quiet());
			Engine.Run(2);
			Assert.False(plugin.bannerShown);
			Host.Tap("BackToMenu");
			Assert.True(plugin.bannerShown);
			// The banner is hidden on the game-over screen and shown again at the menu; an
			// interstitial is logged only on the fourth return to the menu.
			Assert.Equal(game == 4 ? 1 : 0, Log.Split('\n').Count(line => line.StartsWith("ads: interstitial shown")));
		}
	}

	[Fact]
	public void MusicPlaysAClipAndTheLayoutFollowsTheScreen () {
		PlayerPrefs.SetInt("Tutorial", 1);
		PlayerPrefs.SetInt("Sound", 1);
		Host.Start();
		var clip = Find("Music").GetComponent<AudioSource>().clip.name;
		Assert.StartsWith("MenuMusic", clip);
		Assert.Contains("sound " + clip + " (Music)", Log);
		Assert.Equal(5f, Find("Title").transform.position.y);
		// The expected x follows the 1280/720 ratio in the formula: -9.3 + 5.333 - 3 ≈ -6.967,
		// checked to 4 decimal places.
		Assert.Equal(-9.3f + 1280f / 720f * 3f - 3f, Find("SoundButton").transform.position.x, 4);
	}
}
