using UnityEngine;
using UnityEngine.UI;

public class coin : MonoBehaviour {

	public int coins;
	Text instruction;

	void Start () 
	{
		//This makes sure that the coins start off at 0 each time the game is starts
		coins = 0;
		instruction = GetComponent<Text>();
		
	}
	
	void Update () 
	{
		GameObject player = GameObject.Find("Player");
		PlayerMovement playerCoin = player.GetComponent<PlayerMovement>();
		coins = playerCoin.moneyCurrent; //get moneyCurrent from the player
		instruction.text = "Coins: " + coins; //print the coins
	}
}
