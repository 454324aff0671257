/*
 * Draws the home screen through immediate-mode GUI on each OnGUI pass: a title label, a play
 * button that loads the Game scene and raises a loading notice, and a button that opens the fan
 * page URL held in DataCenter.
 */
using UnityEngine;

public class GUIControl_Home : MonoBehaviour {
	public GUIStyle textH1;
	public GUIStyle textH2;
	
	public GUIStyle playBtn;
	public GUIStyle moreGamesBtn;
	
	public GUIStyle textStyle;

	private bool enableLoadingText; //enable up loading text

	void Start () {
		enableLoadingText = false;

	}
	void OnGUI () {
		//Home Indicator
		GUI.Label ( new Rect (Screen.width/2-128, 96, 256, 64 ), string.Format("TAP TO BREAK"), textH1 );
		
		//Play Button
		if(GUI.Button( new Rect (Screen.width/2-128/2, Screen.height/2-128/2, 128, 128), string.Empty, playBtn)){
			// The flag only shows NOW LOADING if OnGUI runs again before the Game scene replaces
			// this one.
			enableLoadingText = true; //enable up loading text
			Application.LoadLevel("Game");
		}	
		//Now Loading Text
		if(enableLoadingText == true)
		GUI.Label ( new Rect (Screen.width/2-256/2, Screen.height/2+82, 256, 64 ), string.Format("NOW LOADING..."), textH2 );
		
		//More-Fan Buttons
		if(GUI.Button( new Rect (Screen.width/2-128/2, Screen.height-67, 128, 57), string.Empty, moreGamesBtn)){
			Application.OpenURL (DataCenter.fanPageURL);
		}
	}
}
