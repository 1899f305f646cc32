using UnityEngine;

public class carHandler : MonoBehaviour 
{

    //Public Variables that will be used in other loops
    public float speed;
    public float randMin;
    public float randMax;

    private Rigidbody rb;

    //This method is used to perform actions before the first frame renders
    void Start()
    {
        changeMaterial();
        speed = Random.Range(randMin, randMax);
    }

    void FixedUpdate()
    {
    	//Gives objects their movement
    	transform.Translate(new Vector3(speed, 0, 0));
    	if(gameObject.transform.position.x > 5)
    	{
    		Destroy(gameObject);
    	}
    }

    //Here we return a colour using RGB and not a set value for the colour. This will give us random colours
    //when the cars are spawned in.
    Color RandomColor()
    {
        float r = Random.value;
        float g = Random.value;
        float b = Random.value;

        return new Color(r, g, b);
    }

    void changeMaterial()
    {
        Color newColor = RandomColor();
        if(gameObject.name != "Taxi(Clone)" && gameObject.name != "TaxiLeft(Clone)")
        {
            GetComponentInChildren<Renderer>().material.color = newColor;
        }
    }
}
