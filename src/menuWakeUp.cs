using UnityEngine;

public class menuWakeUp : MonoBehaviour 
{
	//Decided to make the game restart after 3 lives were lost, which freezes the game,
	//so here we let time run at normal speed again.

	void Start () 
	{
		Time.timeScale = 1;
	}

}
