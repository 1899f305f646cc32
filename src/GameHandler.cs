/*
 * Toggles pause in the game scene. Pausing sets the time scale to zero and shows the menu button,
 * and resuming restores both. Audio pauses only when MusicOnOff is 1 and resumes only when it is
 * 0.
 */
using UnityEngine;

public class GameHandler : MonoBehaviour 
{
	private bool togglePause;
	public GameObject MainMenuButton;
	private string key14 = "MusicOnOff";

	void Start () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void PauseGame()
	{
		if (togglePause == false) 
		{
			Time.timeScale = 0;

			if(PlayerPrefs.GetInt(key14) == 1)
			{
				AudioListener.pause = true;
			}

			MainMenuButton.SetActive(true);
			togglePause = true;
		} 
		else if (togglePause == true)
		{
			Time.timeScale = 1;

			if(PlayerPrefs.GetInt(key14) == 0)
			{
				AudioListener.pause = false;
			}
			MainMenuButton.SetActive(false);
			togglePause = false;
		}
	}

	void MainMenu()
	{
		Application.LoadLevel("Menu");
	}
	

}
