/*
 * Mutes or unmutes all audio from the saved MusicOnOff flag, where 0 (also the value when nothing
 * was saved) means sound on, and plays pickup sounds. While the time scale is 0, as after EndGame,
 * the listener stays paused. At time scale 1 it resumes only if sound is on.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {
	private AudioSource audio;
	public AudioClip coinPickup;
	public AudioClip fuelPickup;
	private string key14 = "MusicOnOff";
	private int getMusicState;

	void Awake () {
		//Audiolistener
		audio = GetComponent<AudioSource> ();
		getMusicState = PlayerPrefs.GetInt (key14);
		if (getMusicState == 0) {
			AudioListener.pause = false;
		} else {
			AudioListener.pause = true;
		}
	}
	void Update () {
		if (Time.timeScale == 0) {
			AudioListener.pause = true;
		} else if (Time.timeScale == 1 && getMusicState == 0) {
			AudioListener.pause=false;
				}
		}
	


	void OnTriggerEnter( Collider other ){
		if(other.gameObject.tag == "Coin"){
			audio.PlayOneShot(coinPickup,0.4f);
		}
		if(other.gameObject.tag == "fuel"){
			audio.PlayOneShot(fuelPickup,1f);
		}
		
		
	}
		

}
