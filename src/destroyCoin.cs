using UnityEngine;

public class destroyCoin : MonoBehaviour 
{
	GameObject coinObject;
	// Use this for initialization
	void Start () 
	{
		coinObject = gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		//This is where we destroy the coin when the player has collided with it
		Destroy(coinObject);
	}
}
