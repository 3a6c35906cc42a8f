using UnityEngine;

public class StartSceneScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.Space))
		{
			Application.LoadLevel(1);
			// Resets the score so the first level reads 0 when it loads.
			PlayerPrefs.SetInt("PlayerScore", 0);
		}	
	}
}
