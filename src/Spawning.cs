/*
 * Spawns traffic, fuel cans, trees and middle barriers at x = -55 or -70, each on its own
 * countdown timer in Update. One car timer uses lane z from -3 to -1 and the other z from 1 to 3.
 * Each car timer shortens its own interval by 0.01 after every spawn until it reaches
 * spawnrateMinimum.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spawning : MonoBehaviour
{		
	public GameObject roadblock;
	public GameObject car;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject Tree;
	public GameObject MittenRacke;
	public GameObject car6;
	public GameObject car7;
	public GameObject car8;
	public GameObject car9;
	public GameObject car10;
	public GameObject fuelCan;
	public GameObject Coin;
	private int rand;
	private int randomCar;
	private int randomTree;
	/// <summary>
	/// Timers count down seconds: the car timers start at 3, fuel at 20 and the middle barrier at
	/// 10.
	/// </summary>
	private float Timer = 3f;
	private float Timer2 = 3f;
	private float Timer3 = 20f;
	private float treeTimer = 0.02f;
	private float MiddleThingTimer = 10f;
	private float SpawnRate = 2f;
	private float SpawnRate2 = 2f;
	private float spawnrateMinimum = 1f;
		
	void Start(){
		Instantiate (MittenRacke, new Vector3 (-10, 1, 0), Quaternion.identity);
		Instantiate (MittenRacke, new Vector3 (-70, 1, 0), Quaternion.identity);
	}
	void Update () 
	{
		Timer -= Time.deltaTime;
		if (Timer < 0) {

			// Range(0, 6) yields 0 to 5. Results 0, 3 and 4 spawn car, 1 and 5 spawn car2, and 2
			// spawns car3, so car appears half the time.
			randomCar=UnityEngine.Random.Range(0,6);
			if(randomCar==0){
			Instantiate(car,new Vector3(-55,1,UnityEngine.Random.Range(-3,0)),Quaternion.Euler(new Vector3(0,270,0))) ; 
			}
			if(randomCar==1){
				Instantiate(car2,new Vector3(-55,1,UnityEngine.Random.Range(-3,0)), Quaternion.Euler(new Vector3(0,180,0))); 
			}
			if(randomCar==2){
				Instantiate(car3,new Vector3(-55,0.9f,UnityEngine.Random.Range(-3,0)), Quaternion.Euler(new Vector3(0,90,0))); 
			}
			if(randomCar==3){
				Instantiate(car,new Vector3(-55,1,UnityEngine.Random.Range(-3,0)), Quaternion.Euler(new Vector3(0,270,0))); 
			}
			if(randomCar==4){
				Instantiate(car,new Vector3(-55,1,UnityEngine.Random.Range(-3,0)), Quaternion.Euler(new Vector3(0,270,0))); 
			}
			if(randomCar==5){
				Instantiate(car2,new Vector3(-55,1,UnityEngine.Random.Range(-3,0)),  Quaternion.Euler(new Vector3(0,180,0)));
			}

			// Adding the interval, rather than resetting the timer, carries any overshoot into the
			// next wait. SpawnRate starts at 2 and drops 0.01 per spawn, so it reaches the
			// 1-second floor after 100 spawns.
			Timer += SpawnRate;
			SpawnRate -= 0.01f;

			if (SpawnRate < spawnrateMinimum) {
				SpawnRate = spawnrateMinimum;
			}
		}		
		//Positive------
        Timer2 -= Time.deltaTime;
        if (Timer2 < 0)
        {
			
			randomCar=UnityEngine.Random.Range(0,6);
			if(randomCar==0){
				Instantiate(car6,new Vector3(-55,1,UnityEngine.Random.Range(1,4)), Quaternion.Euler(new Vector3(0,90,0))); 
			}
			if(randomCar==1){
				Instantiate(car7,new Vector3(-55,1,UnityEngine.Random.Range(1,4)), Quaternion.Euler(new Vector3(0,0,0))); 
			}
			if(randomCar==2){
				Instantiate(car8,new Vector3(-55,0.9f,UnityEngine.Random.Range(1,4)), Quaternion.Euler(new Vector3(0,270,0))); 
			}
			if(randomCar==3){
				Instantiate(car6,new Vector3(-55,1,UnityEngine.Random.Range(1,4)), Quaternion.Euler(new Vector3(0,90,0))); 
			}
			if(randomCar==4){
				Instantiate(car6,new Vector3(-55,1,UnityEngine.Random.Range(1,4)), Quaternion.Euler(new Vector3(0,90,0))); 
			}
			if(randomCar==5){
				Instantiate(car7,new Vector3(-55,1,UnityEngine.Random.Range(1,4)), Quaternion.Euler(new Vector3(0,0,0))); 
			}
           
            Timer2 += SpawnRate2;
            SpawnRate2 -= 0.01f;

            if (SpawnRate2 < spawnrateMinimum)
            {
				SpawnRate2=spawnrateMinimum;
            }
        }

		//Fuel---
		Timer3 -= Time.deltaTime;
		if (Timer3 < 0)
		{
			Instantiate(fuelCan,new Vector3(-55,1,UnityEngine.Random.Range(1,4)),Quaternion.identity) ;
			// After the first can at 20 seconds, a fuel can appears every 2 seconds.
			Timer3 += 2;
		}
		//Tree---------
		
		treeTimer -= Time.deltaTime;
		if (treeTimer<0) {
			//tree
			randomTree=UnityEngine.Random.Range(0,40);
			if(randomTree==1){
				Instantiate(Tree,new Vector3(-55,0.5f,UnityEngine.Random.Range(-6,-9)),Quaternion.identity); 
			}
			if(randomTree==2){
				Instantiate(Tree,new Vector3(-55,0.5f,UnityEngine.Random.Range(6,9)),Quaternion.identity); 
			}
			treeTimer += 0.02f;

		
		}
	
	//MiddleThingy
	
		MiddleThingTimer -= Time.deltaTime;
		// Start places two barriers at x = -10 and -70. After 10 seconds, a new barrier is added
		// at -70 every 6 seconds.
		if (MiddleThingTimer < 0) {
			Instantiate (MittenRacke, new Vector3 (-70, 1, 0), Quaternion.identity);
			MiddleThingTimer += 6;
				}
		}


}
