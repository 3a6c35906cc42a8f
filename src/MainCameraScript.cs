using UnityEngine;

public class MainCameraScript : MonoBehaviour {
	
	private Transform player;
	
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
			player = GameObject.FindGameObjectWithTag("Player").transform;
		
		// Moves 1/30 of the horizontal gap each frame, so the camera eases toward the player. For
		// a gap of 3 it moves 0.1. The vertical offset is fixed at 2 above the player.
		if (player)
			transform.position = new Vector3 (transform.position.x + (player.position.x - transform.position.x) / 30 , player.position.y +2, -4.5f);
			
	}
}
