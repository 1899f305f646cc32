/*
 * Counts colliders inside its trigger. While the count is above 2, it destroys the object that is
 * staying and decrements the count.
 */
using UnityEngine;

public class WaveFixer : MonoBehaviour {

		public int amount;

		void Start () {
		
		}	
		void Update () {
		
		}	
		void OnTriggerEnter(Collider other){
			amount++;
		}
		void OnTriggerStay(Collider other){
			if (amount > 2) {
				Destroy (other.gameObject);
				amount--;
			}
		}
		
		void OnTriggerExit(Collider other){
			amount--;
		}

	}
