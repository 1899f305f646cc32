/*
 * The host example: it does the Unity engine's part for the scripts in src/. It builds the Menu,
 * Garage and Game levels in code, with the fields that the Inspector would set (no scene files;
 * all art is blank placeholders), loads Menu and plays it from commands typed one a line:
 * click NAME, wait SECONDS, steer VALUE (-1 to 1) and quit.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
	static GameObject[] models = new GameObject[0];
	static GameObject[] chassis;
	static GameObject[][] parts;

	public static void Main()
	{
		Levels();
		Application.LoadLevel("Menu");
		Engine.Frame();
		Print();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float value = 0f;
			bool number = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
			if (words.Length == 2 && words[0] == "click")
			{
				Click(words[1]);
			}
			else if (number && words[0] == "wait")
			{
				Wait(value);
			}
			else if (number && words[0] == "steer")
			{
				Steer(value);
			}
			else
			{
				Console.WriteLine("commands: click NAME, wait SECONDS, steer VALUE, quit");
			}
			Engine.Frame();
			Print();
		}
		PlayerPrefs.Save();
	}

	public static void Levels()
	{
		Engine.levels["Menu"] = MenuLevel;
		Engine.levels["Garage"] = GarageLevel;
		Engine.levels["Game"] = GameLevel;
	}

	public static void Click(string name)
	{
		Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == name);
		if (button == null)
		{
			Console.WriteLine("no button " + name + " is shown");
		}
		else
		{
			button.onClick.Invoke();
		}
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Mathf.RoundToInt(seconds / Engine.frameTime); i++)
		{
			Engine.Frame();
		}
	}

	public static void Steer(float value)
	{
		Input.axes["Horizontal"] = value;
	}

	static void Print()
	{
		Console.WriteLine("== " + Application.loadedLevelName + " ==");
		foreach (Text text in Object.FindObjectsOfType<Text>().Where(t => t.text != ""))
		{
			Console.WriteLine(text.text);
		}
		Console.WriteLine("buttons: " + string.Join(" ", Object.FindObjectsOfType<Button>().Select(b => b.gameObject.name)));
		foreach (Slider slider in Object.FindObjectsOfType<Slider>())
		{
			Console.WriteLine("fuel: " + slider.value.ToString("F1", CultureInfo.InvariantCulture));
		}
		for (int i = 0; i < models.Length; i++)
		{
			if (models[i].activeInHierarchy)
			{
				string shown = string.Join(" ", parts[i].Where(p => p.activeSelf).Select(p => p.name));
				Console.WriteLine("car: " + models[i].name + " " + chassis[i].GetComponent<Renderer>().material.color + " parts: " + shown);
			}
		}
		GameObject player = GameObject.Find("Player");
		if (player != null)
		{
			Console.WriteLine("player z: " + player.transform.position.z.ToString("F2", CultureInfo.InvariantCulture));
			// The cars, coins and fuel cans that have not yet passed the player, nearest first.
			string[] road = Object.FindObjectsOfType<Collider>().Where(c => new[] { "car", "Coin", "fuel" }.Contains(c.tag) && c.transform.position.x < 1f)
				.OrderByDescending(c => c.transform.position.x).Select(c => c.gameObject.name + " "
				+ c.transform.position.x.ToString("F1", CultureInfo.InvariantCulture) + " " + c.transform.position.z.ToString("F1", CultureInfo.InvariantCulture)).ToArray();
			Console.WriteLine("road: " + string.Join(", ", road));
		}
		string[] spawned = Object.FindObjectsOfType<Transform>().Select(t => t.gameObject.name).Where(n => n.EndsWith("(Clone)"))
			.GroupBy(n => n).Select(g => g.Key + " " + g.Count()).ToArray();
		if (spawned.Length > 0)
		{
			Console.WriteLine("spawned: " + string.Join(", ", spawned));
		}
	}

	static GameObject Thing(string name, GameObject parent = null)
	{
		GameObject thing = new GameObject(name);
		thing.transform.parent = parent == null ? null : parent.transform;
		return thing;
	}

	static GameObject Label(string name, string text = "")
	{
		GameObject label = Thing(name);
		label.AddComponent<Text>().text = text;
		return label;
	}

	// A button is named after the method that its click sends to the receiver's scripts.
	static GameObject NewButton(string name, GameObject receiver, GameObject parent = null)
	{
		GameObject button = Thing(name, parent);
		button.AddComponent<Button>().onClick.AddListener(() => receiver.SendMessage(name));
		return button;
	}

	static GameObject Body(GameObject thing, string tag, float radius, bool trigger)
	{
		Collider collider = thing.AddComponent<Collider>();
		collider.radius = radius;
		collider.isTrigger = trigger;
		thing.tag = tag;
		return thing;
	}

	// Scenery and other things that drive toward the player and go past it.
	static GameObject Prop(string name, GameObject prefabs)
	{
		GameObject prop = Thing(name, prefabs);
		prop.AddComponent<objectHandler>().speedX = 0.3f;
		return prop;
	}

	static GameObject Car(string name, GameObject prefabs)
	{
		GameObject car = Body(Thing(name, prefabs), "car", 0.3f, false);
		car.AddComponent<Renderer>();
		carHandler handler = car.AddComponent<carHandler>();
		handler.randMin = 0.2f;
		handler.randMax = 0.4f;
		return car;
	}

	// The five player car models, hidden until a script shows one, each with a chassis and two parts,
	// handed to the owner's fields by name as the Inspector does (Garage and PlayerCarHandler name them alike).
	static void Cars(GameObject parent, MonoBehaviour owner)
	{
		models = new GameObject[5];
		chassis = new GameObject[5];
		parts = new GameObject[5][];
		for (int i = 0; i < models.Length; i++)
		{
			models[i] = Thing("Car" + (i + 1), parent);
			models[i].SetActive(false);
			chassis[i] = Thing("Chassis", models[i]);
			chassis[i].AddComponent<Renderer>();
			parts[i] = new[] { Thing("Part1", models[i]), Thing("Part2", models[i]) };
			parts[i][0].SetActive(false);
			parts[i][1].SetActive(false);
			owner.GetType().GetField("modificationsCar" + (i + 1)).SetValue(owner, parts[i]);
		}
		owner.GetType().GetField("PlayerCars").SetValue(owner, models);
		owner.GetType().GetField("chassi").SetValue(owner, chassis);
	}

	static void MenuLevel()
	{
		GameObject startUp = Thing("StartUp");
		startUp.AddComponent<StartUp>();
		startUp.AddComponent<menuWakeUp>();
		GameObject owner = Thing("Menu");
		Menu menu = owner.AddComponent<Menu>();
		menu.soundOn = NewButton("SoundOn", owner);
		menu.soundOff = NewButton("SoundOff", owner);
		NewButton("StartGame", owner);
		NewButton("Garage", owner);
		Label("HighScore").AddComponent<getHighScore>();
		Label("Money").AddComponent<GetMoney>();
	}

	static void GarageLevel()
	{
		GameObject owner = Thing("Garage");
		Garage garage = owner.AddComponent<Garage>();
		Cars(null, garage);
		garage.buyButton = NewButton("BuyCar", owner);
		garage.TextThing = Label("Price");
		foreach (string name in new[] { "NextCar", "PrevCar", "Play", "ShowRewardVideo", "Reset" })
		{
			NewButton(name, owner);
		}
		GameObject menus = Thing("OpenMenu");
		OpenMenu openMenu = menus.AddComponent<OpenMenu>();
		openMenu.colorMenu = Thing("ColorMenu");
		openMenu.colorMenu.SetActive(false);
		foreach (string name in new[] { "Green", "Red", "Black", "Blue", "Yellow", "White" })
		{
			NewButton(name, owner, openMenu.colorMenu);
		}
		openMenu.upgradeMenu = Thing("UpgradeMenu");
		openMenu.upgradeMenu.SetActive(false);
		NewButton("Upgrade", owner, openMenu.upgradeMenu);
		openMenu.BuyButton = garage.buyButton;
		foreach (string name in new[] { "Color", "Upgrades", "Menu" })
		{
			NewButton(name, menus);
		}
		Label("Money").AddComponent<GetMoney>();
	}

	static void GameLevel()
	{
		GameObject prefabs = Thing("Prefabs");
		prefabs.SetActive(false);

		// The player keeps to the right half of the road (z > 0); steering crosses a lane in about half a second.
		GameObject player = Body(Thing("Player"), "Untagged", 0.3f, false);
		player.transform.position = new Vector3(0f, 1f, 2f);
		Rigidbody body = player.AddComponent<Rigidbody>();
		body.mass = 10f;
		body.drag = 4f;
		player.AddComponent<AudioSource>();
		SoundHandler sound = player.AddComponent<SoundHandler>();
		sound.coinPickup = new AudioClip("coinPickup");
		sound.fuelPickup = new AudioClip("fuelPickup");
		Cars(player, player.AddComponent<PlayerCarHandler>());

		PlayerMovement movement = player.AddComponent<PlayerMovement>();
		movement.PlayerCarHandler = player;
		movement.Slider = Thing("FuelSlider");
		movement.Slider.AddComponent<Slider>();
		movement.FuelText = Label("FuelText");
		movement.InfoText = Label("InfoText");
		movement.doublepoints = Label("DoublePoints", "DOUBLE POINTS");
		movement.particleCoin = Thing("CoinSparkle", prefabs);
		movement.particle1 = Thing("CrashSmoke", prefabs);
		movement.particle2 = Thing("WallSparks", prefabs);
		movement.DeathScreen = Thing("DeathScreen");
		movement.SCOREDEATHSCREEN = Label("SCOREDEATHSCREEN");
		movement.SCOREDEATHSCREEN.AddComponent<DeathScreenScore>();
		movement.MENUBUTTON = NewButton("Menu", player);
		movement.RESTARTBUTTON = NewButton("Restart", player);
		foreach (GameObject deathScreen in new[] { movement.DeathScreen, movement.SCOREDEATHSCREEN, movement.MENUBUTTON, movement.RESTARTBUTTON })
		{
			deathScreen.SetActive(false);
		}
		Label("ScoreHandler").AddComponent<Points>().doublepoints = movement.doublepoints;
		Label("Coins").AddComponent<coin>();

		GameObject handler = Thing("GameHandler");
		GameHandler gameHandler = handler.AddComponent<GameHandler>();
		gameHandler.MainMenuButton = NewButton("MainMenu", handler);
		gameHandler.MainMenuButton.SetActive(false);
		GameObject pause = NewButton("PauseGame", handler);
		pause.AddComponent<Image>();
		ToggleButtonIcon icon = pause.AddComponent<ToggleButtonIcon>();
		icon.onIcon = new Sprite { name = "PlayIcon" };
		icon.offIcon = new Sprite { name = "PauseIcon" };

		GameObject road = Thing("Road");
		road.AddComponent<Renderer>();
		road.AddComponent<ScrollTexture>();

		SpawningAlternative spawner = Thing("Spawner").AddComponent<SpawningAlternative>();
		spawner.player = player;
		spawner.car = spawner.car6 = Car("Sedan", prefabs);
		spawner.car2 = spawner.car7 = Car("Truck", prefabs);
		spawner.car3 = spawner.car8 = Car("Van", prefabs);
		spawner.car4 = Car("TaxiLeft", prefabs);
		spawner.car9 = Car("Taxi", prefabs);
		spawner.car5 = spawner.car10 = Car("Bus", prefabs);
		spawner.Coin = Body(Prop("Coin", prefabs), "Coin", 0.3f, true);
		spawner.Coin.AddComponent<Rotate>();
		spawner.Coin.AddComponent<destroyCoin>();
		spawner.fuelCan = Body(Thing("FuelCan", prefabs), "fuel", 0.3f, true);
		spawner.fuelCan.AddComponent<FuelCan>().speed = 0.3f;
		spawner.MittenRacke = Body(Prop("MittenRacke", prefabs), "middleWall", 0.5f, false);
		FlakHandler flak = spawner.MittenRacke.AddComponent<FlakHandler>();
		flak.Flak1 = Thing("Flak1", prefabs);
		flak.Flak2 = Thing("Flak2", prefabs);
		flak.Flak3 = Thing("Flak3", prefabs);
		flak.Flak4 = Thing("Flak4", prefabs);
		flak.Flak5 = Thing("Flak5", prefabs);
		// The scenery, set by name as the Inspector sets it.
		foreach (string name in new[] { "TreeGroup", "Sign", "Fence", "Rail", "RailTunnel", "RailTunnelBack", "Train", "Farmhouse1", "Farmhouse1Right",
			"Farmhouse2", "Farmhouse2Right", "Farmhouse3", "Farmhouse3Right", "Farm1", "Farm1Right", "Watertower", "Tunnel" })
		{
			typeof(SpawningAlternative).GetField(name).SetValue(spawner, Prop(name, prefabs));
		}
		spawner.hazardCount = spawner.hazardCount2 = 3;
		spawner.prefabCount = 5;
		spawner.spawnWait = spawner.spawnWait2 = 0.6f;
		spawner.startWait = 2f;
		spawner.startWait2 = 3f;
		spawner.waveWait = spawner.waveWait2 = 2f;

		// They clear pile-ups where the outer lanes spawn, clear of the coins' and fuel cans' lanes.
		Body(Thing("WaveFixer"), "Untagged", 0.6f, true).AddComponent<WaveFixer>().transform.position = new Vector3(-40f, 1f, -3f);
		Body(Thing("WaveFixer2"), "Untagged", 0.6f, true).AddComponent<WaveFixer2>().transform.position = new Vector3(-40f, 1f, 3f);
	}
}
