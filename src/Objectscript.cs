/*
 * Every method here has an empty body, so this component does nothing.
 */
using UnityEngine;

public class Objectscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void EnterSetup () 
	{
	}
	void LeaveSetup() 
	{
	}
	
	void EnterHighscore () 
	{
	}
	void LeaveHighscore() 
	{
	}

}
