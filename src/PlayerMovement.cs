/*
 * Drives the player car each physics step: it drains fuel, turns horizontal input from both the
 * cross-platform and the keyboard axis into tilt and sideways force, and handles pickups and
 * crashes. Speed is copied every step from the PlayerCarHandler component. The doublepoints object
 * that Points switches decides whether a coin trigger is worth one or two. Running out of fuel or
 * hitting a car calls EndGame, which saves score and money to PlayerPrefs, freezes time and shows
 * the death screen.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class PlayerMovement : MonoBehaviour {


		public float speed;

		public float shakeSpeed = 1.0f;
		public float amount = 1.0f;
		public float smooth = 2.0f;
		public float tiltAngle = 3.0f;
		public float tiltAngle2 = 3.0f;
       
		public bool hit;        
		private float shakeX;
		private float shakeZ;
		private Rigidbody rb;
		private int scoreCurrent;
		public int moneyCurrent;
		/// <summary>
		/// Fuel runs from 0 to 100 and is drawn on the slider. It drains 2 units per second, so a
		/// full tank lasts 50 seconds without pickups.
		/// </summary>
		public float Fuel = 100f;

		public GameObject Slider;
		public float GetSliderValue;

		public float startTimer = 2f;
		public GameObject chassi;
		public GameObject particleCoin;
		public GameObject particle1;
		public GameObject particle2;
		private int getSavedColor;

		/// <summary>
		/// Guards EndGame so that saving, the death screen and the ad roll happen only on its first
		/// call.
		/// </summary>
		private bool canEndGame=true;

		public GameObject DeathScreen;
		public GameObject MENUBUTTON;
		public GameObject RESTARTBUTTON;
		public GameObject SCOREDEATHSCREEN;
		public GameObject FuelText;
		Text TextToUse;

		public GameObject PlayerCarHandler;



		public GameObject doublepoints;
		int RandAd;

		public GameObject InfoText;
		float InfoCountDown = 2f;

		void Start () {
		// Resets time in case the previous round ended with EndGame setting the time scale to 0.
		Time.timeScale = 1f;
        	rb = GetComponent<Rigidbody> ();
		TextToUse = FuelText.GetComponent<Text> ();
		GetComponent<AudioSource> ().Play ();

		}

		void FixedUpdate () {

		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so this countdown and the
		// fuel drain both advance in game seconds. The info text is hidden after 2 seconds.
		InfoCountDown -= Time.deltaTime;
			if (InfoCountDown <= 0) {
			  InfoText.SetActive( false);
			}

			//speed
		speed = PlayerCarHandler.GetComponent<PlayerCarHandler> ().PlayerSpeed;
		// A fuel pickup can push Fuel above 100 (80 + 50 = 130). The value is cut back to 100 here
		// on the next step.
		if (Fuel > 100) {
			Fuel = 100;
		}
		// EndGame is called every step while fuel is empty, but canEndGame lets only the first
		// call act.
		if(Fuel<=0){
			Fuel = 0;
			EndGame ();
		}
		if (Fuel <= 20) {
			TextToUse.text = "LOW FUEL";
		}
		if (Fuel > 20) {
			TextToUse.text = string.Empty;
		}
		//---ANDROID----
		if (Input.GetKey (KeyCode.Escape) && Application.platform == RuntimePlatform.Android) {
			Application.Quit ();
		}

			// for crossplatform
		float tiltAroundZ = CrossPlatformInputManager.GetAxis("Horizontal") * tiltAngle*2;
		float tiltAroundX = CrossPlatformInputManager.GetAxis("Horizontal") * tiltAngle2*2;

		//For keyboard
		float tiltAroundZ2 = Input.GetAxis("Horizontal") * tiltAngle;
		float tiltAroundX2 = Input.GetAxis("Horizontal") * tiltAngle2;
		
		// Rotate the char based on where is facing
		Quaternion target2 = Quaternion.Euler(tiltAroundX2, tiltAroundZ2, 0);
		Quaternion target = Quaternion.Euler(tiltAroundX, tiltAroundZ, 0);

		//Fuel---
		Fuel -= Time.deltaTime*2;
		Slider.GetComponent<Slider> ().value = Fuel;
		GetSliderValue = Fuel;

		//For crossplatform
		var x = CrossPlatformInputManager.GetAxis ("Horizontal");

		//For keyboard
		var x2 = Input.GetAxis ("Horizontal");


		Vector3 movement2 = new Vector3 (0.0f, 0.0f, x2);
		Vector3 movement = new Vector3 (0.0f, 0.0f, x);




		// Nothing tilts or moves until startTimer, 2 seconds by default, has run out.
		startTimer -= Time.deltaTime;

		if (startTimer <= 0) {
			transform.rotation = Quaternion.Slerp (transform.rotation, target, Time.deltaTime * smooth);
			transform.rotation = Quaternion.Slerp (transform.rotation, target2, Time.deltaTime * smooth);

			// Sideways force is the axis value along z times speed. With both inputs at 1 and
			// speed 80, the car gets 160 units of force per step.
			rb.AddForce (movement2 * speed);
			rb.AddForce (movement * speed);
		}

    }

		void OnCollisionEnter(Collision collision){
		// Solid collisions: tag "coin" adds one coin, "middleWall" spawns a short-lived spark on
		// the player's side of the wall, and "car" ends the game.
		if (collision.gameObject.tag == "coin") {
			moneyCurrent++;
				}
		if (collision.gameObject.tag == "middleWall") {

			// The spark is placed 0.5 units back towards the player's side of z = 0. At exactly z
			// = 0, no spark is spawned.
			if (gameObject.transform.position.z > 0) {
				GameObject spawnedParticle = Instantiate (particle2, new Vector3 (gameObject.transform.position.x - 0.6f, gameObject.transform.position.y, gameObject.transform.position.z - 0.5f), Quaternion.identity) as GameObject;
				Destroy (spawnedParticle, 0.3f);
			}
			else if (gameObject.transform.position.z < 0) {
				GameObject spawnedParticle = Instantiate (particle2, new Vector3 (gameObject.transform.position.x - 0.6f, gameObject.transform.position.y, gameObject.transform.position.z + 0.5f), Quaternion.identity) as GameObject;
				Destroy (spawnedParticle, 0.3f);
			}
		}
		if (collision.gameObject.tag == "car") {
			GameObject spawnedParticle = Instantiate (particle1, new Vector3 (gameObject.transform.position.x - 0.7f, gameObject.transform.position.y, gameObject.transform.position.z), Quaternion.identity) as GameObject;
			Destroy (spawnedParticle, 0.3f);
			EndGame ();

		}

	}

		
		
		void OnTriggerEnter( Collider other ){

		
			// Trigger pickups: fuel adds 50 and is removed. A "Coin" trigger pays 2 while
			// doublepoints is active in the hierarchy and 1 otherwise.
			if (other.gameObject.tag == "fuel") {
			Fuel += 50;
			Destroy (other.gameObject);
			
		}
		if (other.gameObject.tag == "Coin") {
			GameObject spawnedParticle = Instantiate (particleCoin, other.transform.position, Quaternion.identity) as GameObject;
			Destroy (other.gameObject);
			Destroy (spawnedParticle, 0.3f);
			if (doublepoints.activeInHierarchy == true) {
				moneyCurrent = moneyCurrent + 2;
			}else if( doublepoints.activeInHierarchy==false){
				moneyCurrent++;
			}
				}
		       			
			
	
    }


	//---saving the highscore--
	void SaveHighScore (int myScore) {
		// is there a stored highscore
		string key = "highscore";
		
		// The stored high score is replaced only when the new score is larger. The first score
		// ever is stored as it is.
		bool hasKey = PlayerPrefs.HasKey (key);
		int prevScore = 0;
		if (hasKey) { // fetch stored prev score
			prevScore = PlayerPrefs.GetInt (key);
			if (prevScore < myScore) {
				PlayerPrefs.SetInt (key, myScore);
				prevScore = myScore;
				PlayerPrefs.Save ();
			}
		} else {
			PlayerPrefs.SetInt (key, myScore);
		}
	}
//----SAVING THE COINS-------
	void SaveMoney (int myMoney) {
		int storedMoney=0;
		// is there a storedMoney
		string key = "money";
		
		// Money accumulates across rounds: the round's coins are added to the stored total.
		bool hasKey = PlayerPrefs.HasKey (key);		
		if (hasKey) {
			storedMoney = PlayerPrefs.GetInt (key);		
			storedMoney = myMoney + storedMoney;
			PlayerPrefs.SetInt(key, storedMoney);
			PlayerPrefs.Save ();
	
		} else {
			PlayerPrefs.SetInt (key, myMoney);
		}
	}
		//When Dying----
		void EndGame(){
		// Reads the current score from the Points component on the object named ScoreHandler
		// before saving it.
		if (canEndGame == true) {
			GameObject scoreHandler=GameObject.Find("ScoreHandler");
			Points points=scoreHandler.GetComponent<Points>();
			scoreCurrent=points.points;
			SaveHighScore(scoreCurrent);
			SaveMoney(moneyCurrent);
			Time.timeScale = 0f;
			DeathScreen.SetActive (true);
			MENUBUTTON.SetActive (true);
			RESTARTBUTTON.SetActive (true);
			SCOREDEATHSCREEN.SetActive (true);
			//music
			GetComponent<AudioSource> ().Pause ();
			//ads
			RandAd = UnityEngine.Random.Range (0, 10);
			TextToUse.text = string.Empty;
			if (RandAd == 5 && Advertisement.IsReady ()) {		
				Advertisement.Show ();
			}
		}
		canEndGame = false;
		}

	private void Menu () {
		Application.LoadLevel ("Menu");
	}
	
	private void Restart () {
		
		Application.LoadLevel ("Game");
	}
}
