/*
 * Shows the saved coin balance, re-reading it every frame so purchases and ad rewards appear at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetMoney : MonoBehaviour 
{
	Text instruction;
	private string key2 = "money";
	private int money;

	void Start () 
	{
		instruction = GetComponent<Text>();
	}

	void Update () 
	{
		money = PlayerPrefs.GetInt (key2);
		instruction.text = "Money: " + money;
	}
}
