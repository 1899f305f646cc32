using UnityEngine;

public class WaveFixer2 : MonoBehaviour {
	
	public int amount;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other){
		amount++;
	}
	void OnTriggerStay(Collider other){
		if (amount > 1) {
			Destroy (other.gameObject);
			amount--;
		}
	}
	
	void OnTriggerExit(Collider other){
		amount--;
	}
}
