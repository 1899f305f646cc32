/*
 * Moves its object every physics step by speedX and speedZ in local space and destroys it once
 * world x passes 8.
 */
using UnityEngine;

public class objectHandler : MonoBehaviour {

    public float speedX;
    public float speedZ;

	void Start () 
    {

	}

    void FixedUpdate()
    {
        Vector3 direction = new Vector3(speedX, 0, speedZ);
        gameObject.transform.Translate(direction);
        if(gameObject.transform.position.x > 8)
        {
            Destroy(gameObject);
        }
    }
}
