using UnityEngine;

/// <summary>
/// Static fields hold state shared by every scene; they outlive a scene reload, so GUIControl.Start
/// resets the per-level flags and score each time the Game scene loads.
/// </summary>
public class DataCenter : MonoBehaviour {
	public static string contactURL = "https://www.facebook.com/sampleplayground";
	public static string fanPageURL = "https://www.facebook.com/sampleplayground";

	//Gameplay
	static public int damagePoint = 10;  //player weapon strength  
	/// <summary>
	/// Minimum seconds between counted hits; it defaults to 0, so any tap after a strictly later
	/// time counts.
	/// </summary>
	static public float hitIntervalTime;  //player fire-speed
	/// <summary>
	/// Read once by GUIControl.Start as the countdown start and as the base for hit speed.
	/// </summary>
	static public float updateTimer = 10.0f;  //player time-limit (seconds)
	/// <summary>
	/// Written every frame by ObjectHP with the live object's health, so the HUD shows the current
	/// value.
	/// </summary>
	static public float updateHP = 100.0f; //update object's HP
	
	//Score System
	static public int hitScore = 1000; //player points when hit object
	static public int score;	// player accummulated scores	
	
	//Counter for HUD display
	static public int hitCounter; // number of hits player has made
	/// <summary>
	/// With 3 seconds left and a multiplier of 10000, the time bonus is 30000.
	/// </summary>
	static public int timeBonus;  // points awarded for each undestroyed object, calculated by seconds of remained time * Bonus Multiplier
	static public int bonusMultiplier = 10000; //multiply with remained seconds and hitSpeedBonus
	static public int levelBonus = 100000; //add to player's scores when pass the level
	static public int hitSpeedBonus;  //player's average hit-speed (hits/s) at the end of level
	
	//UI control
	static public bool showInGameHUD;
	
	//Object Blinking 
	static public float blinkingInterval = 0.65f;  
	
	//Enable / Disable features
	static public bool enableBlinking = false;  //Enable object flashing before destroyed
	static public bool enableBreak = true;  //Allow player to destroy object
	static public bool enableGameOver = false;  //Show GUI listing when game over
	/// <summary>
	/// Used as a one-shot latch: the first of level complete or level fail clears it so the other
	/// never runs.
	/// </summary>
	static public bool enableSpawnOnce = true; //Spawn object only once for all types of object
	static public bool enableSpawnOnceB = true; //Spawn object only once for breakable objects.
	static public bool allDestroyed;	// all objects were destroyed
	static public bool levelComplete;	// passed the level
	static public bool levelFail;		// failed the level
	static public bool enableCounting;	// boolean for time-counting
	/// <summary>
	/// Set by TapToBreak on the hit that brings health to zero or below; ObjectHP places the
	/// explosion collider here.
	/// </summary>
	static public Vector3 hitFinalPt; //to hold (x,y) position of the last hit-point (used when destroying objects)
		
	//For changing Object orientation along the Y-axis
	static public int yRotation;
	
	static public int updateLevel = 1;
	/// <summary>
	/// Each instance picks a fresh angle in Start, so the value is shared and last writer wins.
	/// </summary>
	void Start () {
		 yRotation = Random.Range(0, 360);
	}
}
