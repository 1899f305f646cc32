using UnityEngine;

public class ScrollTexture : MonoBehaviour {
	public float scrollSpeed = 0.5F;
	private float offset;
	private float rotate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		offset += Time.deltaTime*scrollSpeed/10;
		gameObject.GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", new Vector2(0f, offset));

	
	}
}
