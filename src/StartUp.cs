/*
 * Initializes the ads service with the serialized GameID in non-test mode, and resets the time
 * scale to 1 when the scene starts.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class StartUp : MonoBehaviour {
		[SerializeField] private string GameID="YOUR_GAME_ID";

	void Awake () {
		Advertisement.Initialize (GameID, false);
	}
	void Start(){
		Time.timeScale = 1;
		}
	
	void Update () {
	
	}
}
