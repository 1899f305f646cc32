/*
 * Plays the Game level through the shared Level helpers. Each test loads the level, advances time
 * with Program.Wait or Program.Steer, and drops prefabs from the scene's SpawningAlternative
 * beside the player. It then checks PlayerPrefs, the on-screen texts, which objects exist and
 * Time.timeScale. Crash takes its prefabs from the loaded scene, so it must run after Load.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class GameTests : Level
{
	/// <summary>
	/// Reads the live score from the Points component on ScoreHandler, so it only works while the
	/// Game level is loaded.
	/// </summary>
	static int Score()
	{
		return GameObject.Find("ScoreHandler").GetComponent<Points>().points;
	}

	// A coin, then a car, in the player's lane.
	static void Crash()
	{
		// The player reaches the coin at x -1 before the car at x -2, so every crash also banks
		// one coin; each wait gives the pickup or the collision time to register.
		Spawn(Spawner.Coin, -1f, 2f);
		Program.Wait(0.1f);
		Spawn(Spawner.car6, -2f, 2f);
		Program.Wait(0.2f);
	}

	[Fact]
	public void ShowsTheSavedCarWithItsPaintAndPartsAndDrivesAtItsSpeed()
	{
		// Index 2 selects Car3, colour code 2 is red, and upgrade level 2 is expected to give a
		// speed of 110.
		PlayerPrefs.SetInt("SavedCar", 2);
		PlayerPrefs.SetInt("color", 2);
		PlayerPrefs.SetInt("Car3Mod", 2);
		Load("Game");
		Assert.Equal(new[] { "Car3" }, Named("Car"));
		Assert.Equal(Color.red, GameObject.Find("Car3").GetComponentInChildren<Renderer>().material.color);
		Assert.Equal(new[] { "Part2" }, Named("Part"));
		Assert.Equal(110f, Player.speed);
	}

	[Fact]
	public void SteeringMovesThePlayerAcrossTheRoad()
	{
		Load("Game");
		Program.Steer(-1f);
		Program.Wait(3.5f);
		Assert.True(Player.transform.position.z < 1f);
	}

	[Fact]
	public void FuelDrainsWarnsWhenLowRefillsFromACanAndEndsTheGameWhenEmpty()
	{
		Load("Game");
		Player.Fuel = 21f;
		// Starting from 21, the warning must still be off after 0.4 seconds and be on after 0.6
		// seconds, with the slider between 19.5 and 20.
		Program.Wait(0.4f);
		Assert.DoesNotContain("LOW FUEL", Texts());
		Program.Wait(0.2f);
		Assert.Contains("LOW FUEL", Texts());
		Assert.InRange(Player.GetSliderValue, 19.5f, 20f);

		// A can in the player's lane raises fuel to between 69 and 70, which also clears the
		// warning.
		Spawn(Spawner.fuelCan, -1f, 2f);
		Program.Wait(0.1f);
		Assert.InRange(Player.Fuel, 69f, 70f);
		Assert.DoesNotContain("LOW FUEL", Texts());

		// An empty tank must end the run just like a crash, stopping time and showing the death
		// screen.
		Player.Fuel = 0.01f;
		Program.Wait(0.1f);
		Assert.True(Shown("DeathScreen"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void ScoreAndCoinsCountDoubleOnTheLeftHalf()
	{
		Load("Game");
		int score = Score();
		Program.Wait(1f);
		Assert.Equal(score + 10, Score());
		Assert.False(Shown("DoublePoints"));
		Spawn(Spawner.Coin, -1f, 2f);
		Program.Wait(0.1f);
		Assert.Contains("Coins: 1", Texts());

		// Moving to z -2 puts the player on the left half, where the score grows by 20 per second
		// instead of 10, and one coin takes the count from 1 to 3.
		Player.transform.position = new Vector3(0f, 1f, -2f);
		score = Score();
		Program.Wait(1f);
		Assert.Equal(score + 20, Score());
		Assert.Contains("Score: " + Score(), Texts());
		Assert.True(Shown("DoublePoints"));
		Spawn(Spawner.Coin, -1f, -2f);
		Program.Wait(0.1f);
		Assert.Contains("Coins: 3", Texts());
	}

	[Fact]
	public void ACrashShowsTheScoreAndSavesTheBestScoreAndAllCoins()
	{
		Load("Game");
		Crash();
		int first = PlayerPrefs.GetInt("highscore");
		Assert.True(first > 0);
		Assert.Equal(1, PlayerPrefs.GetInt("money"));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("DeathScreen"));
		Assert.Contains("Score: " + first, Texts());
		Assert.True(Shown("Menu"));

		Click("Restart");
		Assert.False(Shown("DeathScreen"));
		// The wait lets the second run outscore the first. The third crash comes straight after a
		// restart, so its lower score leaves the best unchanged, while each run's coin is still
		// added to money.
		Program.Wait(1f);
		Crash();
		int best = PlayerPrefs.GetInt("highscore");
		Assert.True(best > first);
		Assert.Equal(2, PlayerPrefs.GetInt("money"));

		Click("Restart");
		Crash();
		Assert.Equal(best, PlayerPrefs.GetInt("highscore"));
		Assert.Equal(3, PlayerPrefs.GetInt("money"));
		Click("Menu");
		Assert.Contains("HighScore: " + best, Texts());
		Assert.Contains("Money: 3", Texts());
	}

	[Fact]
	public void PauseStopsTimeAndOffersTheMenuUntilResumed()
	{
		Load("Game");
		Click("PauseGame");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("MainMenu"));
		Assert.Equal("PlayIcon", GameObject.Find("PauseGame").GetComponent<Image>().sprite.name);
		// While paused, a full second of waiting must leave fuel exactly where it was.
		float fuel = Player.Fuel;
		Program.Wait(1f);
		Assert.Equal(fuel, Player.Fuel);

		Click("PauseGame");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown("MainMenu"));
		Click("PauseGame");
		Click("MainMenu");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheWorldSpawnsDrivesTowardThePlayerAndGoesPastIt()
	{
		Load("Game");
		// Off the road, where nothing hits it.
		Player.transform.position = new Vector3(0f, 1f, 10f);
		Program.Wait(1f);
		Assert.NotEmpty(Named("Coin(Clone)"));
		Assert.NotEmpty(Named("TreeGroup(Clone)"));
		Program.Wait(19.5f);
		Assert.NotEmpty(Object.FindObjectsOfType<carHandler>());
		foreach (string name in new[] { "FuelCan(Clone)", "MittenRacke(Clone)", "Flak", "Sign(Clone)" })
		{
			Assert.NotEmpty(Named(name));
		}
		GameObject wall = GameObject.Find("MittenRacke(Clone)");
		float x = wall.transform.position.x;
		// One frame must move the wall toward +x, the direction in which spawned things travel
		// toward the player.
		Engine.Frame();
		Assert.True(wall.transform.position.x > x);
		Assert.All(Object.FindObjectsOfType<carHandler>(), car => Assert.True(car.transform.position.x <= 5.5f));
		Assert.All(Object.FindObjectsOfType<objectHandler>(), thing => Assert.True(thing.transform.position.x <= 8.5f));
	}

	[Fact]
	public void CarColoursAreRandomButATaxiKeepsItsOwn()
	{
		Load("Game");
		// Both cars spawn far ahead at x -30, so neither reaches the player. The taxi and the
		// prefab itself must stay white.
		GameObject sedan = Spawn(Spawner.car, -30f, -2f);
		GameObject taxi = Spawn(Spawner.car9, -30f, 2f);
		Engine.Frame();
		Assert.NotEqual(Color.white, sedan.GetComponent<Renderer>().material.color);
		Assert.Equal(Color.white, taxi.GetComponent<Renderer>().material.color);
		Assert.Equal(Color.white, Spawner.car.GetComponent<Renderer>().material.color);
	}

	[Fact]
	public void WaveFixersClearPileUpsWhereTheOuterLanesSpawn()
	{
		Load("Game");
		for (int i = 0; i < 3; i++)
		{
			Spawn(Spawner.car, -40f, -3f);
			Spawn(Spawner.car6, -40f, 3f);
		}
		// Three cars are stacked in each outer lane. After 0.06 seconds, two must remain at z -3
		// and only one at z 3.
		Program.Wait(0.06f);
		Assert.Equal(2, Object.FindObjectsOfType<carHandler>().Count(car => car.transform.position.z < 0f));
		Assert.Equal(1, Object.FindObjectsOfType<carHandler>().Count(car => car.transform.position.z > 0f));
	}

	[Fact]
	public void PickupsSoundOnlyWhileSoundIsOnAndNotPaused()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Load("Game");
			Spawn(Spawner.Coin, -1f, 2f);
			Program.Wait(0.1f);
			Assert.Contains("sound: coinPickup", output.ToString());
			Click("PauseGame");
			Assert.True(AudioListener.pause);
			Click("PauseGame");
			Spawn(Spawner.fuelCan, -1f, 2f);
			Program.Wait(0.1f);
			Assert.Contains("sound: fuelPickup", output.ToString());

			// MusicOnOff 1 mutes the game: the coin still counts, but no sound line is written.
			// The buffer is cleared first so that earlier sounds don't count.
			PlayerPrefs.SetInt("MusicOnOff", 1);
			Load("Game");
			output.GetStringBuilder().Clear();
			Spawn(Spawner.Coin, -1f, 2f);
			Program.Wait(0.1f);
			Assert.Equal(1, Player.moneyCurrent);
			Assert.DoesNotContain("sound:", output.ToString());
		}
		finally
		{
			Console.SetOut(console);
		}
	}
}
