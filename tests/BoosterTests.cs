/*
 * Plays the classic mode headlessly and checks the laser, swipe and freeze boosters: when a glow
 * and then a booster appear, what picking one shows and for how long, and what each does to
 * dwarfs, the score and the kill counters in PlayerPrefs. Each test starts a game, places boosters
 * or dwarfs directly, advances game time with Engine.Frame or Engine.Run, then asserts on live
 * objects, renderers, texts and the log. Most timings are checked just before and just after the
 * expected moment, so a changed duration fails on one side.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoosterTests : Play {

	/// <summary>A booster of the scene's own, put at the middle place and tapped.</summary>
	static void Pick (string pickup) {
		var spawner = Find("BoosterSpawner").GetComponent<BoosterSpawner>();
		// The prefab is chosen by name from the spawner's three booster fields; First throws if
		// none matches.
		var prefab = new[] { spawner.LaserBooster, spawner.SwipeBooster, spawner.FreezeBooster }.First(p => p.name == pickup);
		UnityEngine.Object.Instantiate(prefab).transform.position = new Vector3(0, 0.5f, -4);
		Engine.Frame();
		Host.Tap(pickup + "(Clone)");
	}

	[Fact]
	public void AGlowMarksAPlaceThenTheBoosterComesAndGoes () {
		StartGame("PlayClassic");
		Quiet();
		var places = Find("BoosterSpawner").GetComponent<BoosterSpawner>().ChosenPlaces.Select(p => p.transform.position).ToList();
		int frames = 0;
		// At most 3000 frames; at 0.02 s each that is 60 s, and the next line wants the first glow
		// between 30 and 55 s, so between frame 1500 and 2750.
		for (; frames < 3000 && !Engine.Live().Any(g => g.name == "BoosterGlow(Clone)"); frames++)
			Engine.Frame();
		Assert.InRange(frames * 0.02f, 30f, 55f);
		var glow = Find("BoosterGlow(Clone)");
		Assert.Contains(glow.transform.position, places);
		// No booster at 3.9 s after the glow but one at 4.1 s, so it comes about 4 s after the
		// glow, on the glow's own place.
		Engine.Run(3.9f);
		Assert.DoesNotContain(Engine.Live(), g => g.name.EndsWith("Pickup(Clone)"));
		Engine.Run(0.2f);
		var booster = Engine.Live().Single(g => g.name.EndsWith("Pickup(Clone)"));
		Assert.Equal(glow.transform.position, booster.transform.position);
		Engine.Run(1);
		Assert.False(glow);
		// The booster is still there at 8.6 s after the glow and gone by 9.6 s.
		Engine.Run(3.5f);
		Assert.True(booster);
		Engine.Run(1);
		Assert.False(booster);
	}

	[Fact]
	public void PickingABoosterSoundsAndRunsTheBarForTenSeconds () {
		StartGame("PlayClassic");
		Quiet();
		Pick("LaserPickup");
		Assert.Contains("sound BoosterSound (Game)", Log);
		Assert.True(BoosterClick.BoosterLaser);
		Assert.True(Find("BarFrame").GetComponent<Renderer>().enabled);
		Assert.True(Find("BarFill").GetComponent<Renderer>().enabled);
		Assert.True(Find("BoosterDescription").GetComponent<Renderer>().enabled);
		Assert.Equal("Kill them with Laser!", Text("BoosterDescription"));
		Assert.DoesNotContain(Engine.Live(), g => g.name == "LaserPickup(Clone)");
		Engine.Run(5);
		// Compared to one decimal digit: the bar starts at 4 and reads 2 after 5 of the 10
		// seconds, and it is back at 4 once the booster ends.
		Assert.Equal(2f, Find("Bar").transform.localScale.x, 1);
		// Still on at 9.9 s and off at 10.1 s.
		Engine.Run(4.9f);
		Assert.True(BoosterClick.BoosterLaser);
		Engine.Run(0.2f);
		Assert.False(BoosterClick.BoosterLaser);
		Assert.False(Find("BarFrame").GetComponent<Renderer>().enabled);
		Assert.False(Find("BarFill").GetComponent<Renderer>().enabled);
		Assert.False(Find("BoosterDescription").GetComponent<Renderer>().enabled);
		Assert.Equal(4f, Find("Bar").transform.localScale.x);
	}

	[Fact]
	public void ABeamFliesAtTheTappedDwarfAndKillsTheDwarfsBehindIt () {
		StartGame("PlayClassic");
		var spawner = Quiet();
		Pick("LaserPickup");
		// Three dwarfs in one line at x 0, z 10, 15 and 20, behind one another as seen from the
		// tap.
		var dwarfs = new[] { Dwarf(spawner.krasnalprefab, 0, 10), Dwarf(spawner.krasnalprefab, 0, 15), Dwarf(spawner.krasnalprefab, 0, 20) };
		// Sound is switched on before the tap, and the laser's sound is then expected in the log.
		PlayerPrefs.SetInt("Sound", 1);
		Host.Tap("Krasnal(Clone)");
		Assert.NotNull(Find("Laser(Clone)"));
		Assert.Contains("sound LaserSound (Laser(Clone))", Log);
		Engine.Run(0.5f);
		Assert.All(dwarfs, d => Assert.False(d));
		Assert.Equal(3, PlayerPrefs.GetInt("Zabici_Booster_Laser"));
		// With three kills "Bronze Three" is 1 and "Silver Five" is still 0.
		Assert.Equal(1, PlayerPrefs.GetInt("Bronze Three"));
		Assert.Equal(0, PlayerPrefs.GetInt("Silver Five"));
		Engine.Run(1.5f);
		Assert.DoesNotContain(Engine.Live(), g => g.name == "Laser(Clone)");
	}

	[Fact]
	public void ABeamHitsEachDwarfOnce () {
		StartGame("PlayClassic");
		var spawner = Quiet();
		Pick("LaserPickup");
		var tough = Dwarf(spawner.krasnalprefab, 0, 10).GetComponent<KrasnalBehavoiur>();
		tough.life = 25;
		Host.Tap("Krasnal(Clone)");
		Engine.Run(1.5f);
		// Life goes from 25 to 15 while the beam passes, a single hit of 10.
		Assert.Equal(15, tough.life);
		var next = Dwarf(spawner.krasnalprefab, 0, 2);
		Host.Tap("Krasnal(Clone)");
		Engine.Run(1.5f);
		Assert.False(next);
		// After the second beam, next is gone and the tough dwarf still has 15.
		Assert.Equal(15, tough.life);
	}

	[Fact]
	public void ASecondTapOnTheSameDwarfFiresANewBeam () {
		StartGame("PlayClassic");
		var spawner = Quiet();
		Pick("LaserPickup");
		Dwarf(spawner.krasnalprefab, 0, 20);
		Host.Tap("Krasnal(Clone)");
		Host.Tap("Krasnal(Clone)");
		var beams = Engine.Live().Where(g => g.name.StartsWith("Laser")).ToList();
		Assert.Equal(new[] { "Laser(Clone)", "Laser(Clone)" }, beams.Select(b => b.name));
		// The later beam has a smaller z than the earlier one, so the second tap made a beam of
		// its own.
		Assert.True(beams[1].transform.position.z < beams[0].transform.position.z);
	}

	[Fact]
	public void ASwipeHitsEachDwarfUnderItAndTheTrailFollows () {
		StartGame("PlayClassic");
		var spawner = Quiet();
		Pick("SwipePickup");
		Assert.Equal("Swipe them all!", Text("BoosterDescription"));
		var dwarfs = new[] { Dwarf(spawner.krasnalprefab, -4, 10), Dwarf(spawner.krasnalprefab, 0, 10), Dwarf(spawner.krasnalprefab, 4, 10) };
		// The drag runs across world x -7 to 7 at z 10 and passes over the dwarfs at x -4, 0 and
		// 4.
		var from = Camera.main.WorldToScreenPoint(new Vector3(-7, 0, 10));
		var to = Camera.main.WorldToScreenPoint(new Vector3(7, 0, 10));
		Engine.Drag(new Vector2(from.x, from.y), new Vector2(to.x, to.y), 30);
		Assert.All(dwarfs, d => Assert.False(d));
		Assert.Equal(3, PlayerPrefs.GetInt("Zabici_Booster_Swipe"));
		// The trail ends on the drag's last point at x 7, z -9, to three decimal places.
		Assert.Equal(7f, Find("Trail").transform.position.x, 3);
		Assert.Equal(-9f, Find("Trail").transform.position.z, 3);
		// A plain tap while the swipe booster is on also counts under Zabici_Booster_Swipe,
		// bringing it and the score to 4.
		Dwarf(spawner.krasnalprefab, 0, 10);
		Host.Tap("Krasnal(Clone)");
		Assert.Equal(4, PlayerPrefs.GetInt("Zabici_Booster_Swipe"));
		Assert.Equal("Score: 4", Text("ScoreText"));
	}

	[Fact]
	public void FreezeStopsDwarfsAndSpawnsForSixSeconds () {
		StartGame("PlayClassic");
		// Three seconds first, so the game has a dwarf to find once the freeze is on.
		Engine.Run(3);
		Pick("FreezePickup");
		Assert.Equal("Dwarfs are frozen!", Text("BoosterDescription"));
		Engine.Run(2);
		var dwarf = Find("Krasnal(Clone)");
		var place = dwarf.transform.position;
		int dwarfs = KrasnalBehavoiur.AllKrasnals.Count;
		// At 5.7 s into the freeze the dwarf has not moved and the number of dwarfs has not
		// changed.
		Engine.Run(3.7f);
		Assert.Equal(place, dwarf.transform.position);
		Assert.Equal(dwarfs, KrasnalBehavoiur.AllKrasnals.Count);
		Host.Tap("Krasnal(Clone)");
		Assert.Equal(1, PlayerPrefs.GetInt("Zabici_Booster_Lod"));
		// By 6.1 s the freeze is off, and a dwarf moves again toward lower z.
		Engine.Run(0.4f);
		Assert.False(BoosterClick.BoosterFreeze);
		var other = Find("Krasnal(Clone)");
		place = other.transform.position;
		Engine.Run(1);
		Assert.True(other.transform.position.z < place.z);
	}
}
