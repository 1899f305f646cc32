/*
 * Shows the score once, on start, by copying the points field from the Points component on the
 * object named ScoreHandler into this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeathScreenScore : MonoBehaviour 
{

	Text instruction;
	int Points;

	void Start () 
	{
		GameObject scoreHandler = GameObject.Find("ScoreHandler");
		Points getPointsScript = scoreHandler.GetComponent<Points>();
		Points = getPointsScript.points;
		instruction = GetComponent<Text>();
		instruction.text = "Score: " + Points;

	}
	

	void Update () 
	{

	}
}
