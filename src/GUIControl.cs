using UnityEngine;

public class GUIControl : MonoBehaviour {
	public GUIStyle textH1;
	public GUIStyle textH2;
	public GUIStyle textResult;
	
	public Texture2D clockIcon;
	public Texture2D hpIcon;
	
	private int roundUpSeconds; 
	
	private int textSeconds;
	private int textMinutes;
	
	private string timerText;		// String conversion of timer
	private float timer;			// For timer

	private float initialTimer;
	public string levelFailTitle;

	private string hpText;	
	public string playerTitle1;
	public string playerTitle2;
	public string playerTitle3;
	
	public GUIStyle contactIcon;
	public GUIStyle replayBtn;
	public GUIStyle homeBtn;
	public GUIStyle moreGamesBtn;
		
	private string levelText;
	
	/// <summary>
	/// Resets shared static state, because DataCenter keeps values from the previous run when the
	/// scene reloads.
	/// </summary>
	void Start () {		
		DataCenter.enableCounting = true;	
		initialTimer = DataCenter.updateTimer; // grabbing initial-time (time-limit) value from DataCenter.cs
		timer = DataCenter.updateTimer; // counting variable is now ready
		DataCenter.score = 0;
		DataCenter.enableBreak = true;
		DataCenter.enableSpawnOnce = true;
		DataCenter.enableSpawnOnceB = true;
		DataCenter.levelComplete = false;
		DataCenter.levelFail = false;
		DataCenter.allDestroyed = false;
		DataCenter.showInGameHUD = true;
	}
 	
	private float hitSpeedTemp;
	private float hitSpeed;

	void Update () {
		
		//update in-game counter
		if(DataCenter.enableCounting == true)
		timer -= Time.deltaTime; 
		
		//when all spawned objects are being destroyed
		if (DataCenter.allDestroyed == true) {
			if(timer > 0){	
			if(DataCenter.enableSpawnOnce == true){
				DataCenter.enableCounting = false;	 //stop counting the time
				DataCenter.enableSpawnOnce = false; //stop execute again
				DataCenter.levelComplete = true; //show level complete GUI
				
				// Hits divided by elapsed seconds; 20 hits with 10 s limit and 6 s left gives 20/4
				// = 5 hits/s.
				hitSpeedTemp = DataCenter.hitCounter / (DataCenter.updateTimer-timer); 
				// 5.678 becomes round(567.8)/100 = 5.68.
				hitSpeed = Mathf.Round(hitSpeedTemp*100)/100.0f; // Round up the number with 2 decimal places				
				// roundUpSeconds is set in OnGUI, so this uses the last drawn ceiling of the
				// timer: 3.2 s left gives 4 * 10000 = 40000.
				DataCenter.timeBonus = roundUpSeconds * DataCenter.bonusMultiplier; //convert seconds to points by bonusMultiplier
				DataCenter.score += (DataCenter.levelBonus + DataCenter.timeBonus); //finalize the score
			}
			}
		}
			
		// when player runs out of time.. he lost!
		if(DataCenter.allDestroyed == false)
			if (timer <= 0) {
				// The shared latch makes the fail branch run only once and never after a completed
				// level.
				if(DataCenter.enableSpawnOnce == true){
					// Clamps the timer so the HUD never shows a negative count.
					timer = 0;
					DataCenter.enableBreak = false;
					DataCenter.enableCounting = false; //stop counting the time
					DataCenter.enableSpawnOnce = false; //stop execute again
					DataCenter.levelFail = true;  // show game over GUI
				}
				
			}	
	
	}	
	
	void OnGUI () {
		// Timer Icon
		if(DataCenter.showInGameHUD == true){
		GUI.Label ( new Rect (0, 0, 64, 64), clockIcon);
		GUI.Label ( new Rect (Screen.width-64, 0, 64, 64), hpIcon);
	
		// this will round any fractions of a second up to a full number
		roundUpSeconds = Mathf.CeilToInt(timer );
			
		// seconds is the whole number remaining after dividing by 60
		textSeconds = roundUpSeconds % 60;
		// 125 seconds gives 2 minutes and 5 seconds.
		textMinutes = (roundUpSeconds / 60); //implicit flooring
		
		//update timertext
		timerText = "" + roundUpSeconds.ToString();	
		
		//Clock Counter
		GUI.Label ( new Rect (0-4, 48, 64, 64), string.Format("{0}", timerText), textH1 );
	
		//Object's HP Counter
		hpText = "" + DataCenter.updateHP.ToString();
		
		// Right-aligned block 72 pixels in from the right edge, under the HP icon.
		GUI.Label ( new Rect (Screen.width-18-54, 48, 64, 64), string.Format("{0}", hpText), textH1 );
		
		//Score Counter
		GUI.Label ( new Rect (Screen.width/2-128, 0, 256, 64 ), string.Format("{0}", DataCenter.score), textH1 );
	
		//update level-text
		levelText = "" + DataCenter.updateLevel.ToString();
		
		//Level Text
		GUI.Label ( new Rect (Screen.width/2-64, Screen.height-48, 128, 32 ), string.Format("LEVEL {0}", levelText), textH1 );
		}
		
		// Level Complete GUI
		if (DataCenter.levelComplete == true) {
			// Hiding the HUD here also stops roundUpSeconds updating, freezing the value used for
			// the time bonus.
			DataCenter.showInGameHUD = false;
			
			//Time Bonus Counter
			GUI.Label ( new Rect (Screen.width/2-192, 192, 384, 64 ), string.Format("TIME BONUS: {0}", DataCenter.timeBonus), textH2 );			
			//Level Bonus Counter
			GUI.Label ( new Rect (Screen.width/2-192, 224, 384, 64 ), string.Format("LEVEL BONUS: {0}", DataCenter.levelBonus), textH2 );
			//Player's Hit-Speed
			GUI.Label ( new Rect (Screen.width/2-192, 256, 384, 64 ), string.Format("HIT SPEED: {0} hits/sec!", hitSpeed), textResult );
			//Player's Title
			if(hitSpeed <= 5.0f)
			GUI.Label ( new Rect (Screen.width/2-192, 128, 384, 96 ), string.Format(playerTitle1), textH1 );
			// Titles split on hit speed: up to 5, above 5 up to 7, above 7; exactly one shows.
			if(hitSpeed > 5.0f && hitSpeed <= 7.0f)
			GUI.Label ( new Rect (Screen.width/2-192, 128, 384, 96 ), string.Format(playerTitle2), textH1 );
			if(hitSpeed > 7.0f)
			GUI.Label ( new Rect (Screen.width/2-192, 128, 384, 96 ), string.Format(playerTitle3), textH1 );			
			
			// RePlay Button
			if(GUI.Button( new Rect (Screen.width/2-48-128, Screen.height-128-64, 128, 128), string.Empty, replayBtn)){
			// Reloading Game runs GUIControl.Start again, which resets score and flags.
			Application.LoadLevel("Game");
			}
			// More Games Button
			if(GUI.Button( new Rect (Screen.width/2-64, Screen.height-128-32, 128, 57), string.Empty, moreGamesBtn)){
			Application.OpenURL (DataCenter.fanPageURL);
			}
			// Home Button
			if(GUI.Button( new Rect (Screen.width/2+48, Screen.height-128-64, 128, 128), string.Empty, homeBtn)){
			Application.LoadLevel("Home");
			}
		}//end level complete GUI
		
		//Level Fail GUI
		if (DataCenter.levelFail == true) {
			DataCenter.showInGameHUD = false;
			
			//Player's Title when run out of time
			print ("You Lose!!");
			GUI.Label ( new Rect (Screen.width/2-192, 128, 384, 96 ), string.Format(levelFailTitle), textH1 );	
		
			//RePlay Button when run out of time
			if(GUI.Button( new Rect (Screen.width/2-128/2, Screen.height/2-128/2, 128, 128), string.Empty, replayBtn)){
			Application.LoadLevel("Game");
			}		
		}
	}
}
