/*
 * Reacts when an object tagged Player enters this object's trigger, choosing the effect by this
 * object's own tag: cake tags add points to the HUD, destroy this object and play a sound, Ninus
 * starts the player's jump boost, and Goal adds points, shows the level-complete image and tells
 * the HUD which level to load.
 */
using UnityEngine;

public class PickUpScript : MonoBehaviour {
	
	HUDscript hud;
	
	ShowLevelCompleteScript ShowLevelCompleteScript;
	
	PlayerScript PlayerScript;
	
	public AudioClip CakeSound;
	
	public AudioClip LevelCompleteSound;
	
	public int LoadLevel;
	
	// Use this for initialization
	void Start () {
		
		// Partners are looked up by scene object name, so objects named Main Camera, LevelComplete
		// and Player must exist when this starts.
		hud = GameObject.Find("Main Camera").GetComponent<HUDscript>();
		
		ShowLevelCompleteScript = GameObject.Find("LevelComplete").GetComponent<ShowLevelCompleteScript>();
		
		PlayerScript = GameObject.Find("Player").GetComponent<PlayerScript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D( Collider2D other )
	{
		if(other.gameObject.tag == "Player")
		{
			if(gameObject.tag == "Cookie")
			{
				hud.GetPoints(100);
				Destroy(gameObject);
				
				AudioSource.PlayClipAtPoint(CakeSound, transform.position);
			}
			if(gameObject.tag == "RumBall")
			{
				hud.GetPoints(200);
				Destroy(gameObject);
				
				AudioSource.PlayClipAtPoint(CakeSound, transform.position);
			}
			if(gameObject.tag == "CupCake")
			{
				hud.GetPoints(300);
				Destroy(gameObject);
				
				AudioSource.PlayClipAtPoint(CakeSound, transform.position);
			}
			if(gameObject.tag == "LayerCake")
			{
				hud.GetPoints(500);
				Destroy(gameObject);
				
				AudioSource.PlayClipAtPoint(CakeSound, transform.position);
			}
			if(gameObject.tag == "WeddingCake")
			{
				hud.GetPoints(700);
				Destroy(gameObject);
				
				AudioSource.PlayClipAtPoint(CakeSound, transform.position);
			}
			
			// This object is not destroyed, so touching it again restarts the boost.
			if(gameObject.tag == "Ninus")
			{
				AudioSource.PlayClipAtPoint(LevelCompleteSound, transform.position);
	            PlayerScript.GetRabbitPowers();
			}
			
			//COMPLETE
			if(gameObject.tag == "Goal")
			{
				hud.GetPoints(1000);
				
				ShowLevelCompleteScript.ShowImage();
				
				hud.LevelComplete(LoadLevel);
				
				AudioSource.PlayClipAtPoint(LevelCompleteSound, transform.position);
			}
		}
	}
}
