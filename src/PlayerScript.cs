/*
 * Moves the player by the Horizontal axis and jumps on Space while a circle at GroundCheck touches
 * ground layers; jump force is 600 for ten seconds after GetRabbitPowers zeroes CountTime, else
 * 400.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {
	public bool Grounded;
	public Transform GroundCheck;
	public LayerMask WhatIsGround;
	public AudioClip JumpSound;
	public float MaxSpeed = 5f;
	float GroundRadius = 0.1f;
	public float jumpforce = 400f;
	
	public float CountTime = 100;
	
	void Update () {
		
		Grounded = (Physics2D.OverlapCircle(GroundCheck.position, GroundRadius, WhatIsGround));
		
		transform.Translate(Input.GetAxis("Horizontal") * MaxSpeed * Time.deltaTime, 0, 0);
		
			if(Grounded && Input.GetKeyDown(KeyCode.Space))
		{
			// Clearing vertical speed first keeps a falling player's downward velocity from
			// weakening the jump.
			GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 0);
			
				GetComponent<Rigidbody2D>().AddForce(new Vector2(0, jumpforce));
			
			AudioSource.PlayClipAtPoint(JumpSound, transform.position);
		}
		
		CountTime += Time.deltaTime;
		
		if(CountTime < 10)
		{
			jumpforce = 600;
		}
		
		if(CountTime > 10)
		{
			jumpforce = 400;
		}
		
	}
	
	public void GetRabbitPowers()
	{
		CountTime = 0;
	}
	
}
