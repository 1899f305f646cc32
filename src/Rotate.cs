/*
 * Spins the object by rotate degrees about y each physics step and bobs it. upDown moves 0.001 per
 * step until it passes ±0.03, then resets to 0 and reverses, and the object moves by upDown along
 * its local y.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
		float upDown;
		bool dir=false;
		public float rotate=1f;

	void Start () {
	
	}
	void FixedUpdate () {
		transform.Rotate (new Vector3 (0, rotate, 0));
		if (upDown < -0.03) {
			dir = false;
			upDown = 0;
		} if (upDown > 0.03) {
			dir = true;
			upDown = 0;
		}
		if (dir == false) {
			upDown = upDown + 0.001f;
		} else {
			upDown = upDown - 0.001f;
		}
		transform.Translate (new Vector3 (0, upDown, 0));
	}
}
