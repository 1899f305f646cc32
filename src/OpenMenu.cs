/*
 * Toggles the garage's color and upgrade panels. Color and Upgrades flip a flag, and Update shows
 * or hides each panel from it every frame. The color panel changes only while the buy button is
 * hidden. Both flags start true, so both panels start hidden.
 */
using UnityEngine;

public class OpenMenu : MonoBehaviour 
{
	public GameObject colorMenu;
	public GameObject upgradeMenu;
	public GameObject BuyButton;

	Color color;
	bool CMenu = true;
	bool UMenu = true;

	void Start () 
	{
	
	}

	void Update () 
	{
		if(BuyButton.activeInHierarchy == false && CMenu == false)
		{
			colorMenu.SetActive(true);
		}
		if(BuyButton.activeInHierarchy == false && CMenu == true)
		{
			colorMenu.SetActive(false);
		}
		if(UMenu == false)
		{
			upgradeMenu.SetActive(true);
		}
		if(UMenu == true)
		{
			upgradeMenu.SetActive(false);
		}
	}

	void Color()
	{
		if(CMenu == false)
		{
			CMenu = true;
		}
		else if (CMenu == true)
		{
			CMenu = false;
		}
	}

	void Upgrades()
	{
		if(UMenu == false)
		{
			UMenu = true;
		}
		else if (UMenu == true)
		{
			UMenu = false;
		}
	}

	void Menu()
	{
		Application.LoadLevel("Menu");
	}
}
