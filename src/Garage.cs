/*
 * Runs the garage screen from PlayerPrefs. Every frame it reloads the coin balance, selected car,
 * paint code, upgrade levels and ownership flags, then shows the chosen model with its paint, its
 * upgrade parts, and a buy button and price if it isn't owned. NextCar and PrevCar move carNumber
 * through 1 to 5, and Update maps that to a PlayerCars index and saves it as SavedCar. Buying,
 * upgrading, painting and the ad reward all write to PlayerPrefs, and the next Update reads the
 * values back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Garage : MonoBehaviour 
{

	Color color;

	public GameObject buyButton;
	/// <summary>
	/// PlayerCars and chassi share the saved car index 0 to 4, and the chassi entry at that index
	/// is the one painted.
	/// </summary>
	public GameObject[] PlayerCars = new GameObject[5];
	public GameObject[] chassi = new GameObject[5];
	/// <summary>
	/// Overwritten from the money key every frame, so a value set in the Inspector lasts only until
	/// the first Update.
	/// </summary>
	public int money;
	public int money2;
	private string key2 = "money";
	private string key4 = "SavedCar";
	private string key3 = "color";
	private int getSavedColor;
	private int getSavedCar;
	/// <summary>
	/// Carousel position kept in 1 to 5, which Update maps to a car index that is not simply
	/// carNumber minus one.
	/// </summary>
	public int carNumber = 1;


	/// <summary>
	/// Each modificationsCarN pair holds the upgrade parts for car index N-1: element 0 shows at
	/// level 1, and element 1 replaces it at level 2.
	/// </summary>
	public GameObject[] modificationsCar1 = new GameObject[2];
	private string key5 = "Car1Mod";
	private int getSavedModCar1;
	private string key6 = "Car2Mod";
	private int getSavedModCar2;
	private string key7 = "Car3Mod";
	private int getSavedModCar3;
	private string key8 = "Car4Mod";
	private int getSavedModCar4;
	private string key9 = "Car5Mod";
	private int getSavedModCar5;

	public GameObject[] modificationsCar2 = new GameObject[2];
	public GameObject[] modificationsCar3 = new GameObject[2];
	public GameObject[] modificationsCar4 = new GameObject[2];
	public GameObject[] modificationsCar5 = new GameObject[2];
	public GameObject[] modificationsCar6 = new GameObject[2];


	public int Car1CurrentUpgrade;
	private string key15 = "Car1Current";
	public int Car2CurrentUpgrade;
	private string key16 = "Car1Current";
	public int Car3CurrentUpgrade;
	private string key17 = "Car1Current";
	public int Car4CurrentUpgrade;
	private string key18 = "Car1Current";
	private int Car5CurrentUpgrade;
	private string key19 = "Car1Current";




	/// <summary>
	/// Each ownership key becomes 1 when its car is bought: Car2 unlocks index 0, Car3 index 1,
	/// Car4 index 3 and Car5 index 2.
	/// </summary>
	private string key10 = "Car2";
	private bool car2;
	private string key11 = "Car3";
	private bool car3;
	private string key12 = "Car4";
	private bool car4;
	private string key13 = "Car5";
	private bool car5;

	public GameObject TextThing;
	Text TextToUse;
	private string key20 = "Car1Current";


	void Start () 
	{
		getSavedColor = PlayerPrefs.GetInt (key3);
		getSavedCar = PlayerPrefs.GetInt(key4);
		getSavedModCar1 = PlayerPrefs.GetInt(key5);
		getSavedModCar2 = PlayerPrefs.GetInt(key6);
		getSavedModCar3 = PlayerPrefs.GetInt(key7);
		getSavedModCar4 = PlayerPrefs.GetInt(key8);
		getSavedModCar5 = PlayerPrefs.GetInt(key9);

		// TextThing must carry a Text component, which shows the price of the selected car.
		TextToUse = TextThing.GetComponent<Text> ();
	
	}

	void Update () 
	{
		// Reload everything first, so changes made by BuyCar, Upgrade, the color methods or the ad
		// callback appear on the next frame.
		money = PlayerPrefs.GetInt(key2);
		getSavedColor = PlayerPrefs.GetInt (key3);
		getSavedCar = PlayerPrefs.GetInt(key4);
		getSavedModCar1 = PlayerPrefs.GetInt(key5);
		getSavedModCar2 = PlayerPrefs.GetInt(key6);
		getSavedModCar3 = PlayerPrefs.GetInt(key7);
		getSavedModCar4 = PlayerPrefs.GetInt(key8);
		getSavedModCar5 = PlayerPrefs.GetInt(key9);

	

		// carNumber maps to car index as 1 to 4, 2 to 0, 3 to 1, 4 to 3 and 5 to 2. getSavedCar
		// was read above, before this call saves the new index, so code below that does not
		// re-read SavedCar still sees the previous index for one frame.
		if(carNumber == 1)
		{
			Car5();
		}
		if(carNumber == 2)
		{
			Car1();
		}
		if(carNumber == 3)
		{
			Car2();
		}
		if (carNumber == 4)
		{
			Car4();
		}
		if (carNumber == 5)
		{
			Car3();
		}

		// Each pass hides car i and then re-shows the saved car, so after the loop only the saved
		// car is active. The paint is reapplied on every pass.
		for(int i = 0; i < PlayerCars.Length; i++)
		{
			PlayerCars[i].SetActive(false);
			PlayerCars[getSavedCar].SetActive(true);

			// Paint codes match the SaveColor calls: 1 green, 2 red, 3 black, 4 blue, 5 yellow, 6
			// white. A 0, which is what an unsaved key reads as, also paints blue. Any other code
			// leaves the material unchanged.
			if (getSavedColor == 1)
			{
				getSavedCar = PlayerPrefs.GetInt(key4);
				chassi[getSavedCar].GetComponent<Renderer>().material.color = Color.green;
			}
			else if (getSavedColor == 2)
			{
				getSavedCar = PlayerPrefs.GetInt(key4);
				chassi[getSavedCar].GetComponent<Renderer>().material.color = Color.red;
			}
			else if (getSavedColor == 3)
			{
				getSavedCar = PlayerPrefs.GetInt(key4);
				chassi[getSavedCar].GetComponent<Renderer>().material.color = Color.black;
			}
			else if (getSavedColor == 4 || getSavedColor == 0)
			{
				getSavedCar = PlayerPrefs.GetInt(key4);
				chassi[getSavedCar].GetComponent<Renderer>().material.color = Color.blue;
			}
			else if (getSavedColor == 5)
			{
				getSavedCar = PlayerPrefs.GetInt(key4);
				chassi[getSavedCar].GetComponent<Renderer>().material.color = Color.yellow;
			}
			else if (getSavedColor == 6)
			{
				getSavedCar = PlayerPrefs.GetInt(key4);
				chassi[getSavedCar].GetComponent<Renderer>().material.color = Color.white;
			}

		}


		// Upgrade level per car: 0 hides both parts, 1 shows part 0, and 2 swaps part 0 for part
		// 1. Level 1 leaves part 1 as it was.
		if (getSavedCar == 0)
		{
			if(getSavedModCar1 == 0)
			{
				modificationsCar1[0].SetActive(false);
				modificationsCar1[1].SetActive(false);
			}
			if(getSavedModCar1 == 1)
			{
				modificationsCar1[0].SetActive(true);
			}
			if(getSavedModCar1 == 2)
			{
				modificationsCar1[0].SetActive(false);
				modificationsCar1[1].SetActive(true);
			}

		}
		if (getSavedCar == 1)
		{
			if(getSavedModCar2 == 0)
			{
				modificationsCar2[0].SetActive(false);
				modificationsCar2[1].SetActive(false);
			}
			if(getSavedModCar2 == 1)
			{
				modificationsCar2[0].SetActive(true);
			}
			if(getSavedModCar2 == 2)
			{
				modificationsCar2[0].SetActive(false);
				modificationsCar2[1].SetActive(true);
			}
		}
		if (getSavedCar == 2)
		{
			if(getSavedModCar3 == 0)
			{
				modificationsCar3[0].SetActive(false);
				modificationsCar3[1].SetActive(false);
			}
			if(getSavedModCar3 == 1)
			{
				modificationsCar3[0].SetActive(true);
			}
			if(getSavedModCar3 == 2)
			{
				modificationsCar3[0].SetActive(false);
				modificationsCar3[1].SetActive(true);
			}
		}
		if (getSavedCar == 3)
		{
			if(getSavedModCar4 == 0)
			{
				modificationsCar4[0].SetActive(false);
				modificationsCar4[1].SetActive(false);
			}
			if(getSavedModCar4 == 1)
			{
				modificationsCar4[0].SetActive(true);
			}
			if(getSavedModCar4 == 2)
			{
				modificationsCar4[0].SetActive(false);
				modificationsCar4[1].SetActive(true);
			}
		}
		if (getSavedCar == 4)
		{
			if(getSavedModCar5 == 0)
			{
				modificationsCar5[0].SetActive(false);
				modificationsCar5[1].SetActive(false);
			}
			if(getSavedModCar5 == 1)
			{
				modificationsCar5[0].SetActive(true);
			}
			if(getSavedModCar5 == 2)
			{
				modificationsCar5[0].SetActive(false);
				modificationsCar5[1].SetActive(true);
			}
		}


		// Once a car is seen as owned its flag stays true until Reset clears it.
		if(PlayerPrefs.GetInt(key10) == 1)
		{
			car2 = true;
		}

		if(PlayerPrefs.GetInt(key11) == 1)
		{
			car3 = true;
		}

		if(PlayerPrefs.GetInt(key12) == 1)
		{
			car4 = true;
		}
		if(PlayerPrefs.GetInt(key13) == 1)
		{
			car5 = true;
		}

		// Index 4 has no ownership key, so it never shows a buy button or price.
		if(getSavedCar == 4)
		{
			buyButton.SetActive(false);
			TextToUse.text = string.Empty;
		}
		if(getSavedCar == 0)
		{
			if(car2 == false)
			{
				buyButton.SetActive(true);
			}
			if(car2 == true)
			{
				buyButton.SetActive(false);
			}
		}
		if(getSavedCar == 1)
		{
			if(car3 == false)
			{
				buyButton.SetActive(true);
			}
			if(car3 == true)
			{
				buyButton.SetActive(false);
			}
		}
		if(getSavedCar == 3)
		{
			if(car4 == false)
			{
				buyButton.SetActive(true);
			}
			if(car4 == true)
			{
				buyButton.SetActive(false);
			}
		}
		if(getSavedCar == 2)
		{
			if(car5 == false)
			{
				buyButton.SetActive(true);
			}
			if(car5 == true)
			{
				buyButton.SetActive(false);
			}
		}


		// These prices must match the amounts BuyCar checks: index 0 costs 250, 1 costs 1000, 3
		// costs 2500 and 2 costs 6500.
		if(getSavedCar == 0)
		{
			if(car2 == false)
			{
				TextToUse.text = "Cost: 250";
			}
			else
			{
				TextToUse.text = string.Empty;
			}
		}

		if(getSavedCar == 1)
		{
			if(car3 == false)
			{
				TextToUse.text = "Cost: 1000";
			}
			else
			{
				TextToUse.text = string.Empty;
			}
		}

		if(getSavedCar == 3)
		{
			if(car4 == false)
			{
				TextToUse.text = "Cost: 2500";
			}
			else
			{
				TextToUse.text = string.Empty;
			}
		}

		if(getSavedCar == 2)
		{
			if(car5 == false)
			{
				TextToUse.text = "Cost: 6500";
			}
			else
			{
				TextToUse.text = string.Empty;
			}
		}


	}

	
	/// <summary>
	/// Buys the car at the saved index if the balance read in Update covers its price, then saves
	/// both the new balance and the ownership key. For example, with 300 coins on index 0, 300
	/// &gt;= 250 passes and 50 is saved. getSavedCar holds one value, so at most one branch runs.
	/// </summary>
	void BuyCar()
	{
		if(getSavedCar == 0 && money >= 250)
		{
			car2 = true;

			money -= 250;
			PlayerPrefs.SetInt(key2, money);
			PlayerPrefs.SetInt(key10, 1);
			PlayerPrefs.Save();
			Debug.Log(money);
		}
		if(getSavedCar == 1 && money >= 1000)
		{
			car3 = true;
			PlayerPrefs.SetInt(key11, 1);

			money -= 1000;
			PlayerPrefs.SetInt(key2, money);
			PlayerPrefs.Save();
		}
		if(getSavedCar == 3 && money >= 2500)
		{
			car4 = true;
			PlayerPrefs.SetInt(key12, 1);

			money -= 2500;
			PlayerPrefs.SetInt(key2, money);
			PlayerPrefs.Save();
		}
		if(getSavedCar == 2 && money >= 6500)
		{
			car5 = true;
			PlayerPrefs.SetInt(key13, 1);

			money -= 6500;
			PlayerPrefs.SetInt(key2, money);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Car1 to Car5 each hide every model, show one, and save its index as SavedCar. Update calls
	/// one of them every frame based on carNumber.
	/// </summary>
	void Car1()
	{
		for (int i = 0; i < PlayerCars.Length; i++)
		{
			PlayerCars[i].SetActive(false);
		}
		PlayerCars[0].SetActive(true);
		PlayerPrefs.SetInt(key4, 0);
		PlayerPrefs.Save();
	}

	void Car2()
	{
		for (int i = 0; i < PlayerCars.Length; i++)
		{
			PlayerCars[i].SetActive(false);
		}
		PlayerCars[1].SetActive(true);
		PlayerPrefs.SetInt(key4, 1);
		PlayerPrefs.Save();
	}
	void Car3()
	{
		for (int i = 0; i < PlayerCars.Length; i++)
		{
			PlayerCars[i].SetActive(false);
		}
		PlayerCars[2].SetActive(true);
		PlayerPrefs.SetInt(key4, 2);
		PlayerPrefs.Save();
	}

	void Car4()
	{
		for (int i = 0; i < PlayerCars.Length; i++)
		{
			PlayerCars[i].SetActive(false);
		}
		PlayerCars[3].SetActive(true);
		PlayerPrefs.SetInt(key4, 3);
		PlayerPrefs.Save();
	}

	void Car5()
	{
		for (int i = 0; i < PlayerCars.Length; i++)
		{
			PlayerCars[i].SetActive(false);
		}
		PlayerCars[4].SetActive(true);
		PlayerPrefs.SetInt(key4, 4);
		PlayerPrefs.Save();
	}

	void Car6()
	{
		for (int i = 0; i < PlayerCars.Length; i++)
		{
			PlayerCars[i].SetActive(false);
		}
		PlayerCars[5].SetActive(true);
		PlayerPrefs.SetInt(key4, 5);
		PlayerPrefs.Save();
	}


	/// <summary>
	/// Raises the selected car's saved upgrade level by one step for 150 coins, re-reading SavedCar
	/// first so it acts on the car shown now. A car at level 2 is neither raised nor charged.
	/// </summary>
	void Upgrade()
	{
		getSavedCar = PlayerPrefs.GetInt(key4);

		if(getSavedCar == 0 && money >= 150 && PlayerPrefs.GetInt(key5) < 2)
		{
			Car1CurrentUpgrade++;

			// The check for 1 must come before the check for 0. In the reverse order, a saved 0
			// would become 1 and then 2 in a single call.
			if(PlayerPrefs.GetInt(key5) == 1)
			{
				modificationsCar1[0].SetActive(false);
				modificationsCar1[1].SetActive(true);
				SaveCar1Mods(2);
			}
			if(PlayerPrefs.GetInt(key5) == 0)
			{
				modificationsCar1[0].SetActive(true);
				SaveCar1Mods(1);
			}

			money -= 150;
			PlayerPrefs.SetInt(key2, money);
		}
		if(getSavedCar == 1 && money >= 150 && PlayerPrefs.GetInt(key6) < 2)
		{
			Car2CurrentUpgrade++;

			if(PlayerPrefs.GetInt(key6) == 1)
			{
				modificationsCar2[0].SetActive(false);
				modificationsCar2[1].SetActive(true);
				SaveCar2Mods(2);
			}
			if(PlayerPrefs.GetInt(key6) == 0)
			{
				modificationsCar2[0].SetActive(true);
				SaveCar2Mods(1);
			}

			money -= 150;
			PlayerPrefs.SetInt(key2, money);
		}
		if(getSavedCar == 2 && money >= 150 && PlayerPrefs.GetInt(key7) < 2)
		{
			if(PlayerPrefs.GetInt(key7) == 1)
			{
				modificationsCar3[0].SetActive(false);
				modificationsCar3[1].SetActive(true);
				SaveCar3Mods(2);
			}
			if(PlayerPrefs.GetInt(key7) == 0)
			{
				modificationsCar3[0].SetActive(true);
				SaveCar3Mods(1);
			}

			money -= 150;
			PlayerPrefs.SetInt(key2, money);
		}
		if(getSavedCar == 3 && money >= 150 && PlayerPrefs.GetInt(key8) < 2)
		{
			if(PlayerPrefs.GetInt(key8) == 1)
			{
				modificationsCar4[0].SetActive(false);
				modificationsCar4[1].SetActive(true);
				SaveCar4Mods(2);
			}
			if(PlayerPrefs.GetInt(key8) == 0)
			{
				modificationsCar4[0].SetActive(true);
				SaveCar4Mods(1);
			}

			money -= 150;
			PlayerPrefs.SetInt(key2, money);
		}
		if(getSavedCar == 4 && money >= 150 && PlayerPrefs.GetInt(key9) < 2)
		{
			Car5CurrentUpgrade++;

			if(PlayerPrefs.GetInt(key9) == 1)
			{
				modificationsCar5[0].SetActive(false);
				modificationsCar5[1].SetActive(true);
				SaveCar5Mods(2);
			}
			if(PlayerPrefs.GetInt(key9) == 0)
			{
				modificationsCar5[0].SetActive(true);
				SaveCar5Mods(1);
			}
			money -= 150;
			PlayerPrefs.SetInt(key2, money);
		}
	}

	/// <summary>
	/// Each SaveCarNMods writes the level under its key, key5 to key9, and saves at once.
	/// </summary>
	void SaveCar1Mods(int savedCarWithMod)
	{
		PlayerPrefs.SetInt(key5, savedCarWithMod);
		PlayerPrefs.Save();
	}

	void SaveCar2Mods(int savedCarWithMod)
	{
		PlayerPrefs.SetInt(key6, savedCarWithMod);
		PlayerPrefs.Save();
	}

	void SaveCar3Mods(int savedCarWithMod)
	{
		PlayerPrefs.SetInt(key7, savedCarWithMod);
		PlayerPrefs.Save();
	}

	void SaveCar4Mods(int savedCarWithMod)
	{
		PlayerPrefs.SetInt(key8, savedCarWithMod);
		PlayerPrefs.Save();
	}

	void SaveCar5Mods(int savedCarWithMod)
	{
		PlayerPrefs.SetInt(key9, savedCarWithMod);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The code saved here is decoded by Update's paint branches each frame.
	/// </summary>
	void SaveColor(int saveColor)
	{
		PlayerPrefs.SetInt(key3, saveColor);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Sets money, paint, selection, upgrade levels and ownership keys to 0 and clears the owned
	/// flags, leaving MusicOnOff untouched. Unity also calls a method named Reset in the Editor when
	/// the component is added or reset from the Inspector.
	/// </summary>
	void Reset()
	{
		Car1CurrentUpgrade = 0;
		Car2CurrentUpgrade = 0;
		Car3CurrentUpgrade = 0;
		Car4CurrentUpgrade = 0;
		Car5CurrentUpgrade = 0;
		car2 = false;
		car3 = false;
		car4 = false;
		car5 = false;

        PlayerPrefs.SetInt(key2, 0);
		PlayerPrefs.SetInt(key3, 0);
		PlayerPrefs.SetInt(key4, 0);
		PlayerPrefs.SetInt(key5, 0);
		PlayerPrefs.SetInt(key6, 0);
		PlayerPrefs.SetInt(key7, 0);
		PlayerPrefs.SetInt(key8, 0);
		PlayerPrefs.SetInt(key9, 0);
		PlayerPrefs.SetInt(key10, 0);
		PlayerPrefs.SetInt(key11, 0);
		PlayerPrefs.SetInt(key12, 0);
		PlayerPrefs.SetInt(key13, 0);
		PlayerPrefs.Save();
	}


	/// <summary>
	/// Shows the rewardedVideo placement only when Unity Ads reports it ready. Otherwise nothing
	/// happens and AdCallBackHandler is never called.
	/// </summary>
	void ShowRewardVideo () 
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallBackHandler;

		if(Advertisement.IsReady ("rewardedVideo"))
		{
			Advertisement.Show("rewardedVideo", options);	
		}
	}

	void AdCallBackHandler (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("FINISHED");
			// Adds 100 to the balance Update last read, so 40 becomes 140. Skipped or failed views
			// pay nothing.
			PlayerPrefs.SetInt(key2, money + 100);
			PlayerPrefs.Save();
			break;

		case ShowResult.Skipped:
			Debug.Log("SKIPPED");
			break;

		case ShowResult.Failed:
			Debug.Log("AD FAILED");
			break;
		}
	}

	void Play()
	{
		Application.LoadLevel("Game");
	}

	/// <summary>
	/// Wraps forward: 1 to 4 step up, and 5 goes back to 1.
	/// </summary>
	void NextCar()
	{
		if (carNumber <= 4)
		{
			carNumber ++;
		}
		else
		{
			carNumber = 1;
		}
	}

	/// <summary>
	/// Wraps backward: 2 to 5 step down, and 1 goes to 5.
	/// </summary>
	void PrevCar()
	{
		if (carNumber >= 2)
		{
			carNumber --;
		}
		else
		{
			carNumber = 5;
		}
	}


	/// <summary>
	/// Each color method paints the saved car's chassis at once and saves its code, so Update's
	/// per-frame repaint keeps that color.
	/// </summary>
	void Green()
	{
		color = Color.green;
		getSavedCar = PlayerPrefs.GetInt(key4);
		chassi[getSavedCar].GetComponent<Renderer>().material.color = color;
		SaveColor(1);
	}

	void Red()
	{
		color = Color.red;
		getSavedCar = PlayerPrefs.GetInt(key4);
		chassi[getSavedCar].GetComponent<Renderer>().material.color = color;
		SaveColor(2);
	}

	void Black()
	{
		color = Color.black;
		getSavedCar = PlayerPrefs.GetInt(key4);
		chassi[getSavedCar].GetComponent<Renderer>().material.color = color;
		SaveColor(3);
	}

	void Blue()
	{
		color = Color.blue;
		getSavedCar = PlayerPrefs.GetInt(key4);
		chassi[getSavedCar].GetComponent<Renderer>().material.color = color;
		SaveColor(4);
	}
	
	void Yellow()
	{
		color = Color.yellow;
		getSavedCar = PlayerPrefs.GetInt(key4);
		chassi[getSavedCar].GetComponent<Renderer>().material.color = color;
		SaveColor(5);
	}

	void White()
	{
		color = Color.white;
		getSavedCar = PlayerPrefs.GetInt(key4);
		chassi[getSavedCar].GetComponent<Renderer>().material.color = color;
		SaveColor(6);
	}


}
