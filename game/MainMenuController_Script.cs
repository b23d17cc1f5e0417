/*
 * Runs the main menu, a scaled GUI with Play, Share, More Games and Settings buttons. Pressing
 * Escape swaps these for an exit confirmation, and isExit decides which layout is drawn: Escape
 * sets it and No clears it. Start is a coroutine that writes two PlayerPrefs flags one second
 * apart. When the static isFromGamePlay flag is set, it asks the sound controller for menu music
 * and clears the flag so this happens once.
 */
using UnityEngine;
using System.Collections;

public class MainMenuController_Script : MonoBehaviour
{
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	private Vector3 scale ;
	
	public GUISkin skin;
	
	public StartUpSoundController_Script startUpSoundController;
	
	public static bool isFromGamePlay;
	
	public bool isExit;
	
	public GUIStyle bgLayerStyle;
	public GUIStyle exitLayerStyle;
	public GUIStyle playButtonSyle;
	public GUIStyle moreGamesButtonSyle;
	public GUIStyle ShareGamesButtonSyle;
	public GUIStyle settingsButtonSyle;
	public GUIStyle quitButtonSyle;
	public GUIStyle NoButtonSyle;
	public GUIStyle TryButtonSyle;
	
	// Use this for initialization
	IEnumerator Start ()
	{
		PlayerPrefs.SetInt("banner",1);
		// Execution resumes here one second later, so the second flag, the sound controller lookup
		// and the music switch all wait that long.
		yield return new WaitForSeconds(1.0f);
		PlayerPrefs.SetInt("unity",1);
		
		startUpSoundController =FindObjectOfType(typeof(StartUpSoundController_Script)) as StartUpSoundController_Script;
		if(isFromGamePlay == true)
		{
			startUpSoundController.SendMessage("setMenuBGMusic");
			isFromGamePlay = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			isExit = true;
			PlayerPrefs.SetInt("unity",1);
		}
	}
	
	void OnGUI ()
	{
			scale.x = Screen.width / originalWidth ; 
			scale.y = Screen.height / originalHeight ;
			scale.z = 1;
			 
			
			var svMat = GUI.matrix; // save current matrix
			 // substitute matrix - only scale is altered from standard
			GUI.skin = skin;
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
			
			GUI.skin.label.fontSize = 30;
			
			GUI.Box(new Rect(0,0,originalWidth,originalHeight), string.Empty,bgLayerStyle);
			
			// The menu buttons and the exit dialog never appear together, so only one set can take
			// clicks in a frame.
			if(isExit == false)
			{
				///// START Play Game /////
				if(GUI.Button(new Rect(0,400,458,64), string.Empty,playButtonSyle))
				{
					Application.LoadLevel ("carGarageScene");
				}
				
				
				///// START MoreGames /////
				if(GUI.Button(new Rect(0,660,458,66), string.Empty,moreGamesButtonSyle))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				}
				
				///// START ShareGames /////
				if(GUI.Button(new Rect(0,480,458,66), string.Empty,ShareGamesButtonSyle))
				{
					
					SocialNetworks.ShareURL("Formula Racer Rush Drive","https://play.google.com/store/apps/details?id=com.fenleren.formula.racing.reborn");
				}
				
				///// START Settings /////
				if(GUI.Button(new Rect(600,570,250,72), string.Empty,settingsButtonSyle))
				{
					Application.LoadLevel ("settingsSoundMenu");
				}
			}
			
			if(isExit == true)
			{
				GUI.Box(new Rect(0,0,originalWidth,originalHeight), string.Empty,exitLayerStyle);
				if(GUI.Button(new Rect(330,375,375,66), string.Empty,quitButtonSyle))
				{
					Application.Quit();
				}
				
				
				// No only hides the dialog; the PlayerPrefs flag written when Escape was pressed
				// stays as it is.
				if(GUI.Button(new Rect(330,490,375,66), string.Empty,NoButtonSyle))
				{
					isExit = false;
				}
			}
			
			
			// Putting back the saved matrix keeps the scaling out of any other OnGUI drawing.
			GUI.matrix = svMat;		// restore matrix
	}
	
	

}
