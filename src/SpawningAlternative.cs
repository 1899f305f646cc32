/*
 * Spawns a scrolling road scene by placing prefabs at negative x. Start launches endless
 * coroutines for two car lanes, the middle object, coins and trees. Every 10 seconds Update places
 * a sign and picks a random roadside area. That pick starts area coroutines that keep spawning
 * only while the shared randomArea field still holds their area number. Every 20 seconds Update
 * also drops a fuel can on the player's side. The looping area coroutines read randomArea only
 * between passes, so a new pick ends them after their current pass.
 */
using UnityEngine;
using System.Collections;

public class SpawningAlternative : MonoBehaviour 
{
    
	//GameObject prefab
	public GameObject player;
	public GameObject car;
		public GameObject car2;
		public GameObject car3;
		public GameObject car4;
		public GameObject car5;
		public GameObject car6;
		public GameObject car7;
		public GameObject car8;
		public GameObject car9;
		public GameObject car10;
		public GameObject TreeGroup;
		public GameObject Sign;
		public GameObject Fence;
		public GameObject Rail;
		public GameObject RailTunnel;
		public GameObject RailTunnelBack;
		public GameObject Train;
		public GameObject Farmhouse1;
		public GameObject Farmhouse1Right;
		public GameObject Farmhouse2;
		public GameObject Farmhouse2Right;
		public GameObject Farmhouse3;
		public GameObject Farmhouse3Right;
		public GameObject Farm1;
		public GameObject Farm1Right;
		public GameObject Watertower;
		public GameObject MittenRacke;
		public GameObject Tunnel;
		public GameObject fuelCan;
		public GameObject Coin;

		private int randomCar;
		private int randomPrefab;

		public float hazardCount;
		public float hazardCount2;
		public int hazardCount3;
		public int prefabCount;
		public float spawnWait;
		public float spawnWait2;
		public float spawnWait3;
		public float startWait;
		public float startWait2;
		public float startWait3;
		public float waveWait;
		public float waveWait2;
		public float waveWait3;
		private int randomTree;
		/// <summary>
		/// Seconds until the next area pick; starting at 10 makes the first pick come ten seconds
		/// in.
		/// </summary>
		private float areaTimer = 10;
		/// <summary>
		/// Starts at 1 so the SpawnForest launched in Start keeps looping until the first area pick
		/// changes it.
		/// </summary>
		private int randomArea = 1;
		/// <summary>
		/// Seconds until the next fuel can, reloaded by 20 after each drop.
		/// </summary>
		private float Timer3 = 20;
		/// <summary>
		/// Counts ticks of SpawnMiddleThing rather than seconds; see that method for the 25-tick
		/// cycle.
		/// </summary>
		private float middleThingSkipTimer = 25;

    void Start()
    {
    	
        StartCoroutine(SpawnWavesLeft());
		StartCoroutine(SpawnWavesRight());
		StartCoroutine(SpawnMiddleThing());
		StartCoroutine(spawnCoins());
		StartCoroutine(SpawnForest());
		SpawnTunnel();

    }

    void Update()
    {
    	
    	areaTimer -= Time.deltaTime;
    	if(areaTimer <= 0)
    	{
    		Instantiate(Sign, new Vector3(-40, 0.5f, 0), Quaternion.Euler(new Vector3(0,0,0)));
					// Random.Range with int arguments excludes the upper bound, so this yields 0,
					// 1, 2 or 3.
					randomArea = Random.Range(0, 4);
					if(randomArea == 0)
					{
						StartCoroutine(SpawnFarmArea());
						StartCoroutine(SpawnForest());
						StartCoroutine(spawnFences());
					}
					else if(randomArea == 1)
					{
						StartCoroutine(SpawnForest());
					}
					else if(randomArea == 2)
					{
						StartCoroutine(SpawnRailroadArea());
						StartCoroutine(SpawnRailRoadForest());
						StartCoroutine(spawnFences());
					}
					else if(randomArea == 3)
					{
						StartCoroutine(spawnTunnelArea());
					}
					else if(randomArea == 4)
					{
						Debug.Log("Area4");
					}
					else if(randomArea == 5)
					{
						Debug.Log("Area5");
					}
				// Adding 10 instead of assigning it keeps any overshoot past zero, so picks stay
				// 10 seconds apart on average.
				areaTimer += 10;
			}
			Timer3 -= Time.deltaTime;
			if(Timer3 < 0)
			{
				// The can goes in the lane group on the same side of z = 0 as the player.
				if(player.GetComponent<Transform>().position.z > 0)
				{
					Instantiate(fuelCan, new Vector3(-40, 1, Random.Range(1, 3)), Quaternion.identity);
				}
				else
				{
					Instantiate(fuelCan, new Vector3(-40, 1, Random.Range(-1, -3)), Quaternion.identity);
				}
				Timer3 += 20;
			}
    }

    IEnumerator spawnCoins()
    {
    	
    	while (true)
    	{
    		// With the int overload this is 5 to 14; the loop below runs one extra time, so a
    		// batch holds 6 to 15 coins.
    		int TotalRand = Random.Range(5, 15);
    		Vector3 coinSpawnPos = new Vector3(-55, 1, Random.Range(1, 3));
    		Vector3 coinSpawnPos2 = new Vector3(-55, 1, Random.Range(-1, -3));

					// All coins in a batch share one spawn point per side, and the 0.1 second gap
					// strings them out into a line. The player's side is checked again for each
					// coin.
					for (int i = 0; i < TotalRand + 1; i++) 
					{
						
						if(player.GetComponent<Transform>().position.z > 0)
						{
							
							Instantiate(Coin, coinSpawnPos, Quaternion.Euler (new Vector3 (90, 0, 0)));
						}
						else
						{
							Instantiate(Coin, coinSpawnPos2, Quaternion.Euler (new Vector3 (90, 0, 0)));
						}
						yield return new WaitForSeconds(0.1f);
					}
				
    			// After each batch the next one starts 10 seconds later.
    			yield return new WaitForSeconds(10);
    	}
    }

    IEnumerator SpawnWavesLeft()
    {
		yield return new WaitForSeconds (startWait);
    	while (true)
    	{
    		// hazardCount is a float, so the loop runs for every whole i below it; 2.5 gives three
    		// cars.
    		for (int i = 0; i < hazardCount; i++) 
			{
				// Each draw of 0 to 14 spawns exactly one car: 0 to 5 give car (6 in 15), 13 and
				// 14 give car2, 6, 9 and 12 give car3, 7 and 10 give car4, and 8 and 11 give car5.
				randomCar = Random.Range(0, 15);
				if(randomCar <= 5)
				{
					// Random.Range(-3, 0) gives z of -3, -2 or -1, the left lane group.
					Instantiate(car, new Vector3(-40, 1, Random.Range(-3, 0)), Quaternion.Euler(new Vector3(0,180,0)));
				}
				if(randomCar >= 13)
				{
					Instantiate(car2, new Vector3(-40, 1, Random.Range(-3, 0)), Quaternion.Euler(new Vector3(0,180,0)));
				}
				if(randomCar == 6|| randomCar == 9 || randomCar == 12)
				{
					Instantiate(car3, new Vector3(-40, 0.9f, Random.Range(-3, 0)), Quaternion.Euler(new Vector3(0,180,0)));
				}
				if(randomCar == 7|| randomCar == 10)
				{
					Instantiate(car4, new Vector3(-40, 1, Random.Range(-3, 0)), Quaternion.Euler(new Vector3(0,180,0)));
				}
				if(randomCar == 8|| randomCar == 11)
				{
					Instantiate(car5, new Vector3(-40, 1, Random.Range(-3, 0)), Quaternion.Euler(new Vector3(0,0,0)));
				}
				// Each car shortens the pause between waves by 0.003 seconds until it reaches
				// 0.25; from 1.0 that takes 250 cars.
				if(waveWait > 0.25)
				{
					waveWait -= 0.003f;
				}
				
				yield return new WaitForSeconds(spawnWait);
			}
			yield return new WaitForSeconds (waveWait);
		}
    }

    IEnumerator SpawnWavesRight()
    {
		yield return new WaitForSeconds (startWait2);
		while (true)
		{
			for (int i = 0; i < hazardCount2; i++) 
			{
				// randomCar is shared with SpawnWavesLeft. Each coroutine writes it and reads it
				// with no yield in between, so neither sees the other's value.
				randomCar = Random.Range(0, 15);
				if(randomCar <= 5)
				{
					// z of 1, 2 or 3, the right lane group, mirroring the left lane's negative
					// values.
					Instantiate(car6, new Vector3(-40, 1, Random.Range(1, 4)), Quaternion.Euler(new Vector3(0,0,0)));
				}
				if(randomCar >= 13)
				{
					Instantiate(car7, new Vector3(-40, 1, Random.Range(1, 4)), Quaternion.Euler(new Vector3(0,0,0)));
				}
				if(randomCar == 6|| randomCar == 9 || randomCar == 12)
				{
					Instantiate(car8, new Vector3(-40, 1, Random.Range(1, 4)), Quaternion.Euler(new Vector3(0,0,0)));
				}
				if(randomCar == 7|| randomCar == 10)
				{
					Instantiate(car9, new Vector3(-40, 1, Random.Range(1, 4)), Quaternion.Euler(new Vector3(0,0,0)));
				}
				if(randomCar == 8|| randomCar == 11)
				{
					Instantiate(car10, new Vector3(-40, 1, Random.Range(1, 4)), Quaternion.Euler(new Vector3(0,180,0)));
				}
				if(waveWait2 > 0.25)
				{
					waveWait2 -= 0.003f;
				}
				
				yield return new WaitForSeconds(spawnWait2);
			}
			yield return new WaitForSeconds (waveWait2);
		}
    }

    IEnumerator SpawnMiddleThing()
    {
    	while(true)
    	{
    		// From 25 the counter spawns at 24 down to 2 (23 objects), skips at 1, and at 0 is
    		// raised back to 25 without spawning. That gives a 1 second gap every 12.5 seconds.
    		middleThingSkipTimer--;
    		if(middleThingSkipTimer > 1)
    		{
	    		Instantiate(MittenRacke, new Vector3(-40, 1, 0), Quaternion.Euler(new Vector3(0,0,0)));
	    	}
	    	else if(middleThingSkipTimer <= 0)
	    	{
	    		middleThingSkipTimer += 25;
	    	}
	    	
    		yield return new WaitForSeconds(0.5f);
    	}
    }

    void SpawnTunnel()
    {
			Instantiate(Tunnel, new Vector3(-30, 1, 0), Quaternion.Euler(new Vector3(0,0,0)));
    }

    IEnumerator spawnTunnelArea()
    {
    	// prefabCount must be at least 1, or this loop never reaches a yield. The area check runs
    	// only after a full batch of prefabCount tunnels, 1.5 seconds apart.
    	while (randomArea == 3)
    	{
    		for (int i = 0; i < prefabCount; i+= 1) 
			{
				Instantiate(Tunnel, new Vector3(-100, 1, 0), Quaternion.Euler(new Vector3(0,0,0)));
				yield return new WaitForSeconds(1.5f);
			}
		}
    }

    IEnumerator spawnFences()
    {
    	// Runs for both farm and railroad areas, placing a pair of fences at z ±4.3 every 2
    	// seconds.
    	while (randomArea == 2 || randomArea == 0)
    	{
    		for (int i = 0; i < prefabCount; i+= 1) 
			{
				Instantiate(Fence, new Vector3(-90, 0.6f, 4.3f), Quaternion.Euler(new Vector3(0,0,0)));
				Instantiate(Fence, new Vector3(-90, 0.6f, -4.3f), Quaternion.Euler(new Vector3(0,0,0)));
				yield return new WaitForSeconds(2);
			}
		}
    }

    IEnumerator SpawnForest()
    {
    	while (randomArea == 1 || randomArea == 0)
    	{
			// Two tree groups are placed at z ±7, one on each side of the road, every 1.3 seconds
			// while the area is forest or farm.
			Instantiate(TreeGroup, new Vector3(-60, 0.7f, 7), Quaternion.identity);
			Instantiate(TreeGroup, new Vector3(-60, 0.7f, -7), Quaternion.identity);
			yield return new WaitForSeconds(1.3f);
		}
    }

    IEnumerator SpawnRailRoadForest()
    {
    	while (randomArea == 2)
    	{
			// Trees at z ±10 stay clear of the rails at z ±7.5 laid by SpawnRailroadArea.
			Instantiate(TreeGroup, new Vector3(-60, 0.7f, 10), Quaternion.identity);
			Instantiate(TreeGroup, new Vector3(-60, 0.7f, -10), Quaternion.identity);
			yield return new WaitForSeconds(1.3f);
		}
    }

    IEnumerator SpawnRailroadArea()
    {
    	// The railroad runs on one side only: 0 puts it at z 7.5, 1 at z -7.5, and the same value
    	// steers every placement below.
    	int chooseSide = Random.Range(0, 2);
    	if(chooseSide == 0)
    	{
    		Instantiate(RailTunnelBack, new Vector3(-36, 0.9f, 7.5f), Quaternion.Euler(new Vector3(0,180,0)));
    		Instantiate(Train, new Vector3(-55, 1, 7.5f), Quaternion.Euler(new Vector3(0,270,0)));
    	}
    	else if(chooseSide == 1)
    	{
    		Instantiate(RailTunnelBack, new Vector3(-36, 0.9f, -7.5f), Quaternion.Euler(new Vector3(0,180,0)));
    		Instantiate(Train, new Vector3(-55, 1, -7.5f), Quaternion.Euler(new Vector3(0,270,0)));
    	}
    	// This coroutine does not loop on randomArea and always ends after one run. With
    	// prefabCount 10 it lays 15 rail pieces over about 5.25 seconds.
    	for (int i = 0; i < prefabCount + 5; i+= 1) 
			{
				if(chooseSide == 0)
				{
					Instantiate(Rail, new Vector3(-40, 0.66f, 7.5f), Quaternion.identity);
				}
				else if(chooseSide == 1)
				{
					Instantiate(Rail, new Vector3(-40, 0.66f, -7.5f), Quaternion.identity);
				}
				yield return new WaitForSeconds(0.35f);
			}
			
			// The front tunnel is placed only after the last rail, closing the stretch of track.
			if(chooseSide == 1)
			{
				Instantiate(RailTunnel, new Vector3(-30, 0.9f, -7.5f), Quaternion.identity);
			}
			else if(chooseSide == 0)
			{
				Instantiate(RailTunnel, new Vector3(-30, 0.9f, 7.5f), Quaternion.identity);
			}
    }

    IEnumerator SpawnFarmArea()
    {
    	
    	while (randomArea == 0)
    	{
    		for (int i = 0; i < prefabCount; i+= 1) 
			{
				// From 25 values: 0 to 5 each place one farmhouse, 8 and 9 a water tower on the
				// left or right, and 20 to 24 place both Farm1 and Farm1Right. Every other value
				// leaves that 0.55 second slot empty.
				randomPrefab = Random.Range(0, 25);
				if(randomPrefab == 0)
				{
					Instantiate(Farmhouse1, new Vector3(-40, 0.7f, Random.Range(-8, -9)), Quaternion.Euler(new Vector3(0,0,0)));
				}
				if(randomPrefab == 1)
				{
					Instantiate(Farmhouse1Right, new Vector3(-40, 0.7f, Random.Range(8, 9)), Quaternion.Euler(new Vector3(0,180,0)));
				}
				if(randomPrefab == 2)
				{
					Instantiate(Farmhouse2, new Vector3(-40, 0.7f, Random.Range(-8, -9)), Quaternion.Euler(new Vector3(0,0,0)));
				}
				if(randomPrefab == 3)
				{
					Instantiate(Farmhouse2Right, new Vector3(-40, 0.7f, Random.Range(8, 9)), Quaternion.Euler(new Vector3(0,180,0)));
				}
				if(randomPrefab == 4)
				{
					Instantiate(Farmhouse3, new Vector3(-40, 0.7f, Random.Range(-8, -9)), Quaternion.Euler(new Vector3(0,0,0)));
				}
				if(randomPrefab == 5)
				{
					Instantiate(Farmhouse3Right, new Vector3(-40, 0.7f, Random.Range(8, 9)), Quaternion.Euler(new Vector3(0,180,0)));
				}
				if(randomPrefab >= 20)
				{
					Instantiate(Farm1, new Vector3(-40, 0.7f, Random.Range(-8, -9)), Quaternion.Euler(new Vector3(0,0,0)));
				}
				if(randomPrefab >= 20)
				{
					Instantiate(Farm1Right, new Vector3(-40, 0.7f, Random.Range(8, 9)), Quaternion.Euler(new Vector3(0,180,0)));
				}
				if(randomPrefab == 8)
				{
					Instantiate(Watertower, new Vector3(-40, 0.7f, Random.Range(-8, -9)), Quaternion.Euler(new Vector3(0,0,0)));
				}
				if(randomPrefab == 9)
				{
					Instantiate(Watertower, new Vector3(-40, 0.7f, Random.Range(8, 9)), Quaternion.Euler(new Vector3(0,0,0)));
				}
				yield return new WaitForSeconds(0.55f);
			}
		}
    }

}
