/*
 * Restores the player's chosen car, paint colour and upgrade level from PlayerPrefs when the scene
 * starts, and sets PlayerSpeed to match. Start reads the saved integers, activates the chosen
 * entry of PlayerCars and paints every chassi renderer. It then picks a base speed for the car
 * index and raises it by 5 for upgrade level 1 or 10 for level 2, switching the matching
 * modification objects. PlayerSpeed is public and PlayerMovement copies it each physics step, so
 * this Start decides the speed the player drives at instead of the default 60.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerCarHandler : MonoBehaviour
{
	public GameObject[] PlayerCars;
	public GameObject[] chassi;
	/// <summary>
	/// Each modifications array holds two upgrade objects: index 0 is shown for level 1, and index
	/// 1 replaces it for level 2.
	/// </summary>
	public GameObject[] modificationsCar1 = new GameObject[2];
	public GameObject[] modificationsCar2 = new GameObject[2];
	public GameObject[] modificationsCar3 = new GameObject[2];
	public GameObject[] modificationsCar4 = new GameObject[2];
	public GameObject[] modificationsCar5 = new GameObject[2];
	public GameObject[] modificationsCar6 = new GameObject[2];
	/// <summary>
	/// Cached saved values. PlayerPrefs.GetInt returns 0 for a key that was never written, so a new
	/// player reads car 0, colour 0 and upgrade 0.
	/// </summary>
	private int getSavedCar;
	private int getSavedColor;
	private int getSavedModCar1;
	private int getSavedModCar2;
	private int getSavedModCar3;
	private int getSavedModCar4;
	private int getSavedModCar5;
	private string key4 = "SavedCar";
	private string key3 = "color";
	private string key5 = "Car1Mod";
	private string key6 = "Car2Mod";
	private string key7 = "Car3Mod";
	private string key8 = "Car4Mod";
	private string key9 = "Car5Mod";
	public int PlayerSpeed = 60;
	
	void Start ()
	{
		getSavedColor = PlayerPrefs.GetInt (key3);
		getSavedCar = PlayerPrefs.GetInt (key4);
		getSavedModCar1 = PlayerPrefs.GetInt (key5);
		getSavedModCar2 = PlayerPrefs.GetInt (key6);
		getSavedModCar3 = PlayerPrefs.GetInt (key7);
		getSavedModCar4 = PlayerPrefs.GetInt (key8);
		getSavedModCar5 = PlayerPrefs.GetInt (key9);
		for (int x=0; x<PlayerCars.Length+1; x++) {
			// getSavedCar is used directly as an index into PlayerCars, so the saved value must
			// lie within the array's bounds.
			PlayerCars [getSavedCar].SetActive (true);
		}
		for (int y=0; y<chassi.Length; y++) {
			//grön
			if (getSavedColor == 1) {
				chassi [y].GetComponent<Renderer> ().material.color = Color.green;			
			}  else
			//Röd
			if (getSavedColor == 2) {
				chassi [y].GetComponent<Renderer> ().material.color = Color.red;
			}  else
			//svart
			if (getSavedColor == 3) {
				chassi [y].GetComponent<Renderer> ().material.color = Color.black;
			}  else
			//blå
			if (getSavedColor == 4 || getSavedColor == 0) {
				chassi [y].GetComponent<Renderer> ().material.color = Color.blue;
			}  else
			//yellow
			if (getSavedColor == 5) {
				chassi [y].GetComponent<Renderer> ().material.color = Color.yellow;

			}  else
			//white
			if (getSavedColor == 6) {
				chassi [y].GetComponent<Renderer> ().material.color = Color.white;
			}
		}
				
						// Example: saved car 0 with upgrade 2 sets 70, then 80, hides the level-1
						// object and shows the level-2 one. Upgrade 0 keeps the base speed and
						// shows no extra parts.
						if (getSavedCar == 0) {
								PlayerSpeed = 70;
								if (getSavedModCar1 == 1) {
										PlayerSpeed = 75;
										modificationsCar1 [0].SetActive (true); 
								} else if (getSavedModCar1 == 2) {
										PlayerSpeed = 80;
										modificationsCar1 [0].SetActive (false); 
										modificationsCar1 [1].SetActive (true); 
								}
						}		
								if (getSavedCar == 1) {
										PlayerSpeed = 80;
										if (getSavedModCar2 == 1) {
												PlayerSpeed = 85;
												modificationsCar2 [0].SetActive (true); 
										} else if (getSavedModCar2 == 2) {
												PlayerSpeed = 90;
												modificationsCar2 [0].SetActive (false); 
												modificationsCar2 [1].SetActive (true); 
										}
								}

		if (getSavedCar == 2) {
			PlayerSpeed = 100;
			if (getSavedModCar3 == 1) {
				PlayerSpeed = 105;
				modificationsCar3 [0].SetActive (true); 
			} else if (getSavedModCar3 == 2) {
				PlayerSpeed = 110;
				modificationsCar3 [0].SetActive (false); 
				modificationsCar3 [1].SetActive (true); 
			}
		}
				// Car 3 starts at 90, giving 95 or 100 with upgrades. Car 2 has the highest base
				// speed at 100.
				if (getSavedCar == 3) {
										PlayerSpeed = 90;
										if (getSavedModCar4 == 1) {
												PlayerSpeed = 95;
												modificationsCar4 [0].SetActive (true); 
										} else if (getSavedModCar4 == 2) {
												PlayerSpeed = 100;
												modificationsCar4 [0].SetActive (false); 
												modificationsCar4 [1].SetActive (true); 
										}

								}
								if (getSavedCar == 4) {
										PlayerSpeed = 60;
										if (getSavedModCar5 == 1) {
												PlayerSpeed = 65;
												modificationsCar5 [0].SetActive (true); 
										} else if (getSavedModCar5 == 2) {
												PlayerSpeed = 70;
												modificationsCar5 [0].SetActive (false); 
												modificationsCar5 [1].SetActive (true); 

										}
								}
						}
}
