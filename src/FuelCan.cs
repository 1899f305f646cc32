using UnityEngine;

public class FuelCan : MonoBehaviour
{
    public float speed;
    void Start()
    {
    }

    void FixedUpdate()
    {
        // Move the object along its right axis.
        Vector3 move = new Vector3(speed, 0f, 0f);
        gameObject.transform.Translate(move);

        // Check if the object is beyond the boundary
        if (gameObject.transform.position.x > 35)
        {
            // Destroy the game object if beyond the boundary
            Destroy(gameObject);
        }
    }
}
