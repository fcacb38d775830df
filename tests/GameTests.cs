/*
 * Drives whole games through the menu and checks spawning, tapping, explosions, lives, the timed
 * mode's clock, pausing, retrying, and the saved counts and unlocks. Each test starts from the
 * fresh state the Play base class builds. Most then remove the spawner with Quiet, so only the
 * dwarfs placed with Dwarf are in play, tap them by name through Host, and read back on-screen
 * text, textures, positions and PlayerPrefs. GameOver is shared by several tests: one tapped kill,
 * then three arrivals at the target, leaving a paused classic game with one point scored.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play {

	/// <summary>
	/// The five dwarf kinds by their clone names, the names Instantiate gives to copies; the spawn
	/// test filters live objects against this list and expects all five to appear.
	/// </summary>
	static readonly string[] Kinds = { "Krasnal(Clone)", "SilnyKrasnal(Clone)", "GrubyKrasnal(Clone)", "LatajacyKrasnal(Clone)", "WybuchajacyKrasnal(Clone)" };

	[Fact]
	public void DwarfsSpawnAcrossTheSpawnerMoreOftenAndMixed () {
		StartGame("PlayClassic");
		// Lives are raised so that arrivals at the target cannot end the game and stop the
		// spawning during the 6000 frames.
		ScoreChange.GUINumbers.lives = 100000;
		var seen = new HashSet<GameObject>();
		var spawned = new List<(string kind, float at, Vector3 place, SpriteRenderer shirt)>();
		for (int frame = 0; frame < 6000; frame++) {
			Engine.Frame();
			// seen.Add returns false for an object already recorded, so each dwarf is logged once,
			// on its first live frame, with that frame's game time.
			foreach (var dwarf in Engine.Live().Where(g => Kinds.Contains(g.name) && seen.Add(g)))
				spawned.Add((dwarf.name, GameScript.GameTime, dwarf.transform.position, dwarf.GetComponent<KrasnalLookRandomize>().koszulka.GetComponent<SpriteRenderer>()));
		}
		// Every spawn lies in a band: x from -6 to 6, z just under 30; flying dwarfs start at
		// height 5.
		Assert.All(spawned, s => Assert.InRange(s.place.x, -6f, 6f));
		Assert.All(spawned, s => Assert.InRange(s.place.z, 29.9f, 30f));
		Assert.All(spawned.Where(s => s.kind.StartsWith("Latajacy")), s => Assert.Equal(5f, s.place.y, 3));
		// Spawning speeds up: fewer dwarfs come in the first 30 s than from 90 s on.
		Assert.True(spawned.Count(s => s.at < 30) < spawned.Count(s => s.at >= 90));
		// One spawn call each 24 / (GameTime + 15) s: about 37 in the first 30 s.
		Assert.InRange(spawned.Count(s => s.at < 30), 32, 40);
		// Only plain dwarfs appear in the first 3 s of game time.
		Assert.All(spawned.Where(s => s.at < 3), s => Assert.Equal("Krasnal(Clone)", s.kind));
		Assert.Equal(5, spawned.Select(s => s.kind).Distinct().Count());
		// Shirts are randomized, so dwarfs spawned before 100 s show more than one shirt sprite.
		Assert.True(spawned.Where(s => s.at < 100).Select(s => s.shirt.sprite.name).Distinct().Count() > 1);
	}

	[Fact]
	public void ADwarfReachingTheTargetCostsALife () {
		StartGame("PlayClassic");
		var spawner = Quiet();
		// z = -1.95 is the target line used here and by LoseAllLives; the frame that Dwarf runs is
		// enough for the arrival to register.
		Dwarf(spawner.krasnalprefab, 0, -1.95f);
		Assert.Equal("L: 2", Text("LivesText"));
		// Three lives become two: Life2 turns to LifeLost while Life1 keeps its texture.
		Assert.Equal("LifeLost", Texture("Life2"));
		Assert.Equal("Life", Texture("Life1"));
		Assert.DoesNotContain(Engine.Live(), g => g.name == "Krasnal(Clone)");
	}

	[Fact]
	public void TappingADwarfToDeathScoresSplashesAndCounts () {
		StartGame("PlayClassic");
		var spawner = Quiet();
		Dwarf(spawner.krasnalprefab2, 0, 10);
		Host.Tap("SilnyKrasnal(Clone)");
		Host.Tap("SilnyKrasnal(Clone)");
		// A strong dwarf survives two taps with no score; the third kills it for 3 points.
		Assert.Equal("Score: 0", Text("ScoreText"));
		Host.Tap("SilnyKrasnal(Clone)");
		Assert.Equal("Score: 3", Text("ScoreText"));
		Assert.NotNull(Find("BloodSplash(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("SumaZabitych"));
		Assert.Equal(1, PlayerPrefs.GetInt("Zabici_Silni"));
		Assert.DoesNotContain(Engine.Live(), g => g.name == "SilnyKrasnal(Clone)");
	}

	[Fact]
	public void AFatDwarfThrowsThreeSmallOnesThatLandAndWalk () {
		StartGame("PlayClassic");
		var spawner = Quiet();
		Dwarf(spawner.grubykrasnal, 0, 10);
		Host.Tap("GrubyKrasnal(Clone)");
		// The second tap kills the fat dwarf, which releases three MalyKrasnal objects.
		Host.Tap("GrubyKrasnal(Clone)");
		Assert.Equal(1, PlayerPrefs.GetInt("Zabici_Grubi"));
		var small = Engine.Live().Where(g => g.name.StartsWith("MalyKrasnal")).ToList();
		Assert.Equal(3, small.Count);
		Engine.Run(0.3f);
		// At 0.3 s the small dwarfs are still in the air; after 1.5 s more they are on the ground,
		// walking, with their Rigidbody removed.
		Assert.All(small, g => Assert.True(g.transform.position.y > 0.5f));
		Engine.Run(1.5f);
		Assert.All(small, g => Assert.Equal(0f, g.transform.position.y, 2));
		Assert.All(small, g => Assert.True(g.GetComponent<KrasnalBehavoiur>().enabled));
		Assert.All(small, g => Assert.Null(g.GetComponent<Rigidbody>()));
		var before = small.Select(g => g.transform.position.z).ToList();
		Engine.Run(1);
		// Each small dwarf covers more than 2 units toward lower z in one second.
		Assert.All(small.Zip(before), p => Assert.True(p.First.transform.position.z < p.Second - 2));
	}

	[Fact]
	public void AMinerExplodesOnDwarfsWithinSixUnits () {
		StartGame("PlayClassic");
		var spawner = Quiet();
		// The near dwarf is 3 units from the miner at (0, 10) and the far one 7 units, on each
		// side of the six-unit reach.
		var near = Dwarf(spawner.krasnalprefab2, 3, 10);
		var far = Dwarf(spawner.krasnalprefab2, -7, 10);
		Dwarf(spawner.WybuchajacyKrasnal, 0, 10);
		Host.Tap("WybuchajacyKrasnal(Clone)");
		// A destroyed UnityEngine.Object converts to false, so this checks that the near dwarf is
		// gone and the far one is not.
		Assert.False(near);
		Assert.True(far);
		Assert.NotNull(Find("Explosion(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("Zabici_Gornicy"));
		Assert.Equal("Score: 6", Text("ScoreText"));
		// One kill is too few to unlock KABOOM.
		Assert.Equal(0, PlayerPrefs.GetInt("KABOOM!"));
		// A dwarf in reach of two miners going off together dies once.
		Dwarf(spawner.krasnalprefab2, 3, 20);
		Dwarf(spawner.WybuchajacyKrasnal, 0, 20);
		Dwarf(spawner.WybuchajacyKrasnal, 1, 22);
		// The tapped miner is about 2.24 units from the second miner, so both go off; the strong
		// dwarf at (3, 20) is within reach of both. The score rises by 9 rather than 12, so its 3
		// points count once.
		Host.Tap("WybuchajacyKrasnal(Clone)");
		Assert.Equal("Score: 15", Text("ScoreText"));
	}

	[Fact]
	public void MoreThanFiveKilledByOneMinerUnlocksKaboom () {
		StartGame("PlayClassic");
		var spawner = Quiet();
		for (int i = 0; i < 5; i++)
			Dwarf(spawner.krasnalprefab, i - 2, 12);
		Dwarf(spawner.WybuchajacyKrasnal, 0, 10);
		Host.Tap("WybuchajacyKrasnal(Clone)");
		Assert.Equal(1, PlayerPrefs.GetInt("KABOOM!"));
	}

	/// <summary>
	/// One kill, then all lives lost, leaving a finished classic game with a score of 1.
	/// </summary>
	static Spawner GameOver () {
		StartGame("PlayClassic");
		var spawner = Quiet();
		Dwarf(spawner.krasnalprefab, 0, 10);
		Host.Tap("Krasnal(Clone)");
		LoseAllLives(spawner);
		return spawner;
	}

	[Fact]
	public void LosingTheLastLifeEndsTheGame () {
		// With a best of 0 saved, the single point must be written as the new HighScore.
		PlayerPrefs.SetInt("HighScore", 0);
		GameOver();
		Assert.True(GameScript.Pause);
		Assert.True(Find("DeadScreen").GetComponent<Renderer>().enabled);
		Assert.False(Find("Pause").GetComponent<Collider>().enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("Dwarfs Treat"));
		Assert.Equal(1, PlayerPrefs.GetInt("The Dark Forest"));
		Assert.Equal(1, PlayerPrefs.GetInt("Dark_Forest"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ilosc_CM"));
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
		// The achievements unlocked in this game fill the first two Place slots.
		Assert.Equal("Achievement1", Texture("Place0"));
		Assert.Equal("Achievement0", Texture("Place1"));
		// After 2 s the end screen has settled: score, achievement view and Retry are in place and
		// BackToMenu can be tapped.
		Engine.Run(2);
		Assert.Equal(new Vector3(0, 27.5f, -5), Find("Score").transform.position);
		Assert.Equal(new Vector3(0, 5, -6), Find("AchievementView").transform.position);
		Assert.Equal(new Vector3(-3, 1, -6), Find("Retry").transform.position);
		Assert.True(Find("BackToMenu").GetComponent<Collider>().enabled);
	}

	[Fact]
	public void AFlyingDwarfTakingTheLastLifeUnlocksBaron () {
		StartGame("PlayClassic");
		var spawner = Quiet();
		ScoreChange.GUINumbers.lives = 1;
		// The only life left is taken by a flying dwarf placed at height 5 on the target line,
		// which unlocks its own achievement and ends the game.
		UnityEngine.Object.Instantiate(spawner.latajacykrasnal).transform.position = new Vector3(0, 5, -1.95f);
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Zombie Dwarf Baron"));
		Assert.True(GameScript.Pause);
	}

	[Fact]
	public void FourUnlocksAreListedThenPlusTheRest () {
		// Counts of 99 kills and 99 classic games, so that one more of each crosses a threshold;
		// the five sceneries are marked as played.
		PlayerPrefs.SetInt("SumaZabitych", 99);
		PlayerPrefs.SetInt("Ilosc_CM", 99);
		foreach (var scenery in new[] { "Desert Storm", "Mountain Pass", "Sunken Temple", "Graveyard", "Village" })
			PlayerPrefs.SetInt(scenery, 1);
		GameOver();
		Assert.Equal(1, PlayerPrefs.GetInt("Traveler"));
		Assert.Equal(1, PlayerPrefs.GetInt("Veteran"));
		Assert.Equal(new[] { "Achievement2", "Achievement1", "Achievement0", "Empty" }, Enumerable.Range(0, 4).Select(i => Texture("Place" + i)));
		// Three achievements are shown, the fourth slot is Empty, and the counter reads +2.
		Assert.Equal("+2", Text("AchievementCount"));
	}

	[Fact]
	public void TheClockRunsDownAndTheGameEndsAtZero () {
		StartGame("PlayTime");
		var spawner = Quiet();
		Dwarf(spawner.krasnalprefab, 0, 10);
		Host.Tap("Krasnal(Clone)");
		Engine.Run(10);
		// The clock reads 0:59 after the first frame, so 10 s later it reads 0:49.
		Assert.Equal("0:49", Text("TimeText"));
		Engine.Run(50);
		Assert.Equal("0:00", Text("TimeText"));
		Assert.True(GameScript.Pause);
		Assert.True(Find("DeadScreen").GetComponent<Renderer>().enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("HighScore_TM"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ilosc_TM"));
	}

	[Fact]
	public void HundredPointsAddFiveSecondsAndAnArrivalTakesFive () {
		StartGame("PlayTime");
		var spawner = Quiet();
		Dwarf(spawner.krasnalprefab, 0, -1.95f);
		// An arrival at the target takes 5 s from the starting 60.
		Assert.Equal(55f, ScoreChange_TM.GUINumbers_TM.startingTime);
		ScoreChange_TM.GUINumbers_TM.score = 99;
		Dwarf(spawner.krasnalprefab, 0, 10);
		Host.Tap("Krasnal(Clone)");
		// Score 99 plus one kill reaches 100 and adds 5 s, back to 60.
		Assert.Equal(60f, ScoreChange_TM.GUINumbers_TM.startingTime);
		Dwarf(spawner.krasnalprefab, 0, 10);
		Host.Tap("Krasnal(Clone)");
		// At 101 no further bonus is due, so the time stays at 60.
		Assert.Equal(60f, ScoreChange_TM.GUINumbers_TM.startingTime);
	}

	[Fact]
	public void PauseStopsTheGameAndResumeGoesOn () {
		// With the tutorial marked as seen, the pause button is enabled from the start (see the
		// tutorial test below).
		PlayerPrefs.SetInt("Tutorial", 1);
		StartGame("PlayClassic");
		// After 3 s the spawner has produced a plain dwarf, the only kind it sends that early.
		Engine.Run(3);
		Host.Tap("Pause");
		// A booster created while paused must still exist 10 s later.
		var booster = UnityEngine.Object.Instantiate(Find("BoosterSpawner").GetComponent<BoosterSpawner>().FreezeBooster);
		var dwarf = Find("Krasnal(Clone)");
		var place = dwarf.transform.position;
		float time = GameScript.GameTime;
		Engine.Run(5);
		Assert.Equal(place, dwarf.transform.position);
		Assert.Equal(time, GameScript.GameTime);
		Assert.Equal(0f, dwarf.GetComponent<Animator>().speed);
		int dwarfs = KrasnalBehavoiur.AllKrasnals.Count;
		Engine.Run(5);
		// No new dwarfs appear while paused.
		Assert.Equal(dwarfs, KrasnalBehavoiur.AllKrasnals.Count);
		Assert.True(booster);
		Host.Tap("Resume");
		Engine.Run(1);
		Assert.True(dwarf.transform.position.z < place.z);
		Assert.Equal(1f, dwarf.GetComponent<Animator>().speed);
	}

	[Fact]
	public void RetryReloadsTheGameAndBackToMenuLoadsTheMenu () {
		GameOver();
		Engine.Run(2);
		Host.Tap("Retry");
		// Scene 1 is the game and scene 0 the menu.
		Assert.Equal(1, Engine.Scene);
		Assert.True(GameScript.ClassicMode);
		Assert.Equal("Score: 0", Text("ScoreText"));
		Assert.Equal("L: 3", Text("LivesText"));
		GameOver();
		Engine.Run(2);
		Host.Tap("BackToMenu");
		Assert.Equal(0, Engine.Scene);
		Assert.NotNull(Find("PlayClassic"));
	}

	[Fact]
	public void EachModeHidesTheOthersHud () {
		StartGame("PlayClassic");
		Assert.False(Find("TimeText").GetComponent<Renderer>().enabled);
		Assert.False(Find("Score").GetComponent<ScoreChange_TM>().enabled);
		Assert.True(Find("Life0").GetComponent<Renderer>().enabled);
		Engine.Reset();
		// Static flags outlive Engine.Reset, so the classic flag is cleared by hand before the
		// timed game starts.
		GameScript.ClassicMode = false;
		StartGame("PlayTime");
		Assert.False(Find("LivesText").GetComponent<Renderer>().enabled);
		Assert.False(Find("Life2").GetComponent<Renderer>().enabled);
		Assert.False(Find("Score").GetComponent<ScoreChange>().enabled);
		Assert.True(Find("TimeText").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void TheFirstGameShowsTheTutorialAndLaterOnesDoNot () {
		StartGame("PlayClassic");
		Assert.True(Find("TutorialHand").activeSelf);
		Assert.Equal(new Vector3(8, 27.5f, -5), Find("Pause").transform.position);
		// While the tutorial shows, the pause button sits high at y 27.5 with its collider off.
		Assert.False(Find("Pause").GetComponent<Collider>().enabled);
		PlayerPrefs.SetInt("Tutorial", 1);
		// The game scene is reloaded with the tutorial marked as seen; the hand is gone and pause
		// drops to y 7.5.
		Engine.Load(1);
		Engine.Frame();
		Assert.DoesNotContain(Engine.Live(), g => g.name == "TutorialHand");
		Assert.Equal(new Vector3(8, 7.5f, -5), Find("Pause").transform.position);
	}

	[Fact]
	public void BukajKsumAboveTwentyThreeUnlocksTheEasterEgg () {
		StartGame("PlayClassic");
		ScoreChange.GUINumbers.score = 23;
		Host.Tap("BukajKsum");
		Assert.Equal(0, PlayerPrefs.GetInt("Bocaj Niarp"));
		ScoreChange.GUINumbers.score = 24;
		Host.Tap("BukajKsum");
		// The easter egg needs a score above 23: 23 leaves it locked and 24 unlocks it.
		Assert.Equal(1, PlayerPrefs.GetInt("Bocaj Niarp"));
	}

	[Fact]
	public void EffectsRemoveThemselvesAndTheSceneryIsDressed () {
		PlayerPrefs.SetInt("Scenery", 5);
		StartGame("PlayClassic");
		// In scenery 5 the Kura animator starts at a speed other than 1, and a PreviewModel is
		// present.
		Assert.NotEqual(1f, Find("Kura").GetComponent<Animator>().speed);
		Assert.NotNull(Find("PreviewModel"));
		var spawner = Quiet();
		Dwarf(spawner.krasnalprefab, 0, 10);
		Host.Tap("Krasnal(Clone)");
		Assert.NotNull(Find("BloodSplash(Clone)"));
		Engine.Run(1.5f);
		// After 1.5 s the splash and the preview model are gone and Kura runs at speed 1.
		Assert.DoesNotContain(Engine.Live(), g => g.name == "BloodSplash(Clone)" || g.name == "PreviewModel");
		Assert.Equal(1f, Find("Kura").GetComponent<Animator>().speed);
	}

	[Fact]
	public void TheScoreIsBlackInSceneryTwo () {
		PlayerPrefs.SetInt("Scenery", 2);
		StartGame("PlayClassic");
		// The score text's red channel is 0 in scenery 2.
		Assert.Equal(0f, Find("ScoreText").GetComponent<TextMesh>().color.r);
	}

	[Fact]
	public void EachKindIsCountedAndAThresholdUnlocksOnce () {
		// 99 flying kills are saved, so two more reach 101 and cross 100 once;
		// NumberOfAchievements of 1 shows that the unlock is counted once.
		PlayerPrefs.SetInt("Zabici_Latajacy", 99);
		StartGame("PlayClassic");
		var spawner = Quiet();
		foreach (var prefab in new[] { spawner.latajacykrasnal, spawner.latajacykrasnal, spawner.krasnalprefab }) {
			Dwarf(prefab, 0, 10);
			Host.Tap(prefab.name + "(Clone)");
		}
		Assert.Equal(101, PlayerPrefs.GetInt("Zabici_Latajacy"));
		Assert.Equal(1, PlayerPrefs.GetInt("Zabici_Zwykli"));
		Assert.Equal(3, PlayerPrefs.GetInt("SumaZabitych"));
		Assert.Equal(1, PlayerPrefs.GetInt("It's Raining Dwarfs"));
		Assert.Equal(1, AchievementsList.NumberOfAchievements);
	}
}
