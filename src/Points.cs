/*
 * Adds score over time based on the player's position: 20 points per second while the player's z
 * is below 0, and 10 otherwise. In the first case it also shows the doublepoints object. For
 * example, 3 seconds at z < 0 gives 60 points.
 */
using UnityEngine;
using UnityEngine.UI;

public class Points : MonoBehaviour {
	public int points;
	public Vector3 position;
 	private Text instruction;
	private float points2;
		public GameObject doublepoints;
	
    void Start()
    {
        points = 0;
        instruction = GetComponent<Text>();
    }

    void Update()
    {


	
	
	GameObject Player = GameObject.Find("Player");
	PlayerMovement playerMovement=Player.GetComponent<PlayerMovement> ();
	position = playerMovement.transform.position;
		if (position.z < 0) {

			points2 = points2 + 20 * Time.deltaTime;
			points = Mathf.RoundToInt (points2);	
			doublepoints.SetActive (true);
		} else {
			points2 = points2 + 10 * Time.deltaTime;
			points = Mathf.RoundToInt (points2);	
			doublepoints.SetActive (false);

		}


		instruction.text = "Score: " + points;
	


    }

}//end class
