using UnityEngine;

public class PlayerSpriteScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Flipping the sign of x mirrors the sprite. With no input, the last facing is kept.
		if(Input.GetAxis("Horizontal") > 0)
		{
			transform.localScale = new Vector3(2.168756f, 0.5546741f, 1f);
		}
		else if(Input.GetAxis("Horizontal") < 0)
		{
			transform.localScale = new Vector3(-2.168756f, 0.5546741f, 1f);
		}
		
	}
}
