/*
 * Holds the score drawn at the top of the screen, loaded from and saved to PlayerPrefs; after
 * LevelComplete it counts about three seconds, then saves the score and loads the given level.
 */
using UnityEngine;

public class HUDscript : MonoBehaviour {
	
	public Font Myskin;
	public int playerScore;
	
	bool LevelCompleted;
	
	int LoadLevel;
	
	public float CountTime = 100;
	
	// Use this for initialization
	void Start () {
		playerScore = PlayerPrefs.GetInt("PlayerScore");
	}
	
	void OnGUI(){
		GUI.skin.font = Myskin;
		GUI.Label(new Rect((Screen.width/2)-105, 20, 300 ,600), "<size=40>SCORE: " + playerScore + "</size>");
	}
	
	public void GetPoints( int points )
	{
		playerScore = playerScore + points;
	}
	
	
	void Update()
	{
		if(LevelCompleted)
		{
			CountTime += Time.deltaTime;
			// Saving before loading lets the next scene's Start read this score back.
			if(CountTime > 3)
			{
				PlayerPrefs.SetInt("PlayerScore", playerScore);
				Application.LoadLevel(LoadLevel);
			}
		}
	}
	
	public void LevelComplete(int pLoadLevel)
	{
		LevelCompleted = true;
		LoadLevel = pLoadLevel;
		CountTime = 0;
	}
	
}
