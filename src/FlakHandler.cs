/*
 * Spawns one of five obstacle prefabs at random when the object starts. The prefab is placed at
 * the object's x and z, at a fixed height and turned 90 degrees about y. It is parented to this
 * object, so it moves with it and is destroyed along with it.
 */
using UnityEngine;

public class FlakHandler : MonoBehaviour 
{

	private int RandomFlak;
	public GameObject Flak1;
	public GameObject Flak2;
	public GameObject Flak3;
	public GameObject Flak4;
	public GameObject Flak5;


	void Start () 
	{
		// Random.Range with int arguments excludes the upper bound, so this gives 0 to 4 and
		// exactly one branch below runs.
		RandomFlak = Random.Range(0,5);

		if (RandomFlak == 0)
		{
			GameObject flakInit = Instantiate(Flak1, new Vector3(gameObject.transform.position.x, 1.4f, gameObject.transform.position.z), Quaternion.Euler(new Vector3(0,90,0))) as GameObject;
			flakInit.transform.parent = gameObject.transform;
		}
		if (RandomFlak == 1)
		{
			GameObject flakInit = Instantiate(Flak2, new Vector3(gameObject.transform.position.x, 1.4f, gameObject.transform.position.z), Quaternion.Euler(new Vector3(0,90,0))) as GameObject;
			flakInit.transform.parent = gameObject.transform;
		}
		if (RandomFlak == 2)
		{
			// Flak3 and Flak5 sit lower, at 0.7 instead of 1.4.
			GameObject flakInit = Instantiate(Flak3, new Vector3(gameObject.transform.position.x, 0.7f, gameObject.transform.position.z), Quaternion.Euler(new Vector3(0,90,0))) as GameObject;
			flakInit.transform.parent = gameObject.transform;
		}
		if (RandomFlak == 3)
		{
			// Flak4 also gets a 270 degree turn about x.
			GameObject flakInit = Instantiate(Flak4, new Vector3(gameObject.transform.position.x, 1.4f, gameObject.transform.position.z), Quaternion.Euler(new Vector3(270,90,0))) as GameObject;
			flakInit.transform.parent = gameObject.transform;
		}
		if (RandomFlak == 4)
		{
			GameObject flakInit = Instantiate(Flak5, new Vector3(gameObject.transform.position.x, 0.7f, gameObject.transform.position.z), Quaternion.Euler(new Vector3(0,90,0))) as GameObject;
			flakInit.transform.parent = gameObject.transform;
		}
	
	}
	
}
