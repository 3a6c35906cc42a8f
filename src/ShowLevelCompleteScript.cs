/*
 * Hides this object's sprite at start and reveals it when ShowImage is called on level completion.
 */
using UnityEngine;

public class ShowLevelCompleteScript : MonoBehaviour {

	SpriteRenderer sprite_renderer;
		
	void Start () {
		
		sprite_renderer = GetComponent<SpriteRenderer>();
	
		sprite_renderer.enabled = false;
	}
	
	public void ShowImage(){
		
		sprite_renderer = GetComponent<SpriteRenderer>();

		sprite_renderer.enabled = true;

	}
}
