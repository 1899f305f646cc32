/*
 * Handles the main menu: scene loads for the game, garage and menu, plus a sound toggle. The
 * toggle saves MusicOnOff as 1 or 0, which GameHandler reads, and swaps which of two buttons is
 * visible.
 */
using UnityEngine;

public class Menu : MonoBehaviour 
{
	public bool sound = false;
	public GameObject soundOn;
	public GameObject soundOff;
	private string key14 = "MusicOnOff";

	void Awake()
	{
		// A saved 1 shows the soundOff button, while 0 or an unset key shows soundOn. The sound
		// field is not restored from the saved value.
		if(PlayerPrefs.GetInt(key14) == 1)
		{
			soundOn.SetActive(false);
			soundOff.SetActive(true);
		}
		else if(PlayerPrefs.GetInt(key14) == 0)
		{
			soundOn.SetActive(true);
			soundOff.SetActive(false);
		}
	
	}

	void StartGame()
	{
		Application.LoadLevel("game");
	}
	
	void Garage()
	{
		Application.LoadLevel ("Garage");
	}

	void Back()
	{
		Application.LoadLevel ("Menu");
	}

	void SoundOn()
	{
		soundOn.SetActive(false);
		soundOff.SetActive(true);
		sound = true;
		PlayerPrefs.SetInt(key14, 1);
		PlayerPrefs.Save();
	}

	void SoundOff()
	{
		soundOn.SetActive(true);
		soundOff.SetActive(false);
		sound = false;
		PlayerPrefs.SetInt(key14, 0);
		PlayerPrefs.Save();
	}
}
