/*
 * Shows the end-of-race screen after the game ends and records level unlocks in PlayerPrefs. Start
 * decides which levels the finishing position unlocks, creates any missing "display unlocked"
 * flags, and caches the objects to clear on restart. OnGUI draws a results board of six rows from
 * Timer_Script's shared data, two buttons for restart and main menu, and an unlock notice.
 * OnDestroy clears the display flag for any unlock already announced, so each notice appears only
 * on the first game-over screen after that unlock.
 */
using UnityEngine;

public class GameOverController_Script : MonoBehaviour {
	/// <summary>
	/// The layout is authored for this reference resolution and scaled to the real screen in OnGUI.
	/// </summary>
	private float originalWidth;
	private float originalHeight;
	private Vector3 scale;
	
	public GUISkin skin;
	GameObject[] destroyObjects;
	public StartUpSoundController_Script startUpSoundController;

	public Texture resultboardTexture;
	public GUIStyle bgLayerStyle, labelsSyle, restartButtonSyle,mainMenuButtonSyle;
		public GameOverController_Script()
	{
		originalWidth = 1024F;
		originalHeight = 768F;
	}
	// Use this for initialization
	public void Start () {
		PlayerPrefs.SetInt("fail",1);

		// This must run before OnGUI reads the Level*Unlocked keys, so an unlock earned in this
		// race shows on this screen.
		levelUnlockingManagment();
		
		// A display flag is set to 1 only when absent, so a flag that OnDestroy cleared to 0 stays
		// 0 and the notice is not shown again.
		if(PlayerPrefs.HasKey("displayLevel2UnlockedTag"))
			Debug.Log("haskey");
		else 
		PlayerPrefs.SetInt("displayLevel2UnlockedTag",1);
		
		if(PlayerPrefs.HasKey("displayLevel3UnlockedTag"))
			Debug.Log("haskey");
		else 
		PlayerPrefs.SetInt("displayLevel3UnlockedTag",1);
		
		// new level
		if(PlayerPrefs.HasKey("displayLevel4UnlockedTag"))
			Debug.Log("haskey");
		else 
		PlayerPrefs.SetInt("displayLevel4UnlockedTag",1);
				
		// These are cached here because the restart button destroys them before reloading.
		destroyObjects = GameObject.FindGameObjectsWithTag("destroyObjectOnRestart");
		startUpSoundController = FindObjectOfType(typeof(StartUpSoundController_Script)) as StartUpSoundController_Script;	
	}
	
	// Update is called once per frame
	public void Update () {
	}	
	
	public void OnGUI()
{
	// For example, a 2048x1536 screen gives a scale of (2, 2), so every Rect below is doubled.
	scale.x = Screen.width/originalWidth; // calculate hor scale
	scale.y = Screen.height/originalHeight; // calculate vert scale
	scale.z = 1;
	// The saved matrix is restored at the end of OnGUI so other GUI drawing is not scaled.
	Matrix4x4 svMat = GUI.matrix; // save current matrix
	// substitute matrix - only scale is altered from standard
	GUI.skin = skin;
	GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

	GUI.skin.label.fontSize= 30;
	GUI.Box(new Rect(0,0,originalWidth,originalHeight),string.Empty,bgLayerStyle);
	GUI.DrawTexture(new Rect (250,300,500,316), resultboardTexture);
	// Each row in this column shows the tempHash entry keyed by the matching timePositionArray
	// element. The rows are 35 to 40 units apart.
	GUI.Label(new Rect(470,380,400,400),Timer_Script.tempHash[Timer_Script.timePositionArray[0]].ToString(),labelsSyle);
	GUI.Label(new Rect(470,415,200,200),Timer_Script.tempHash[Timer_Script.timePositionArray[1]].ToString(),labelsSyle);
	GUI.Label(new Rect(470,455,200,200),Timer_Script.tempHash[Timer_Script.timePositionArray[2]].ToString(),labelsSyle);
	GUI.Label(new Rect(470,490,200,200),Timer_Script.tempHash[Timer_Script.timePositionArray[3]].ToString(),labelsSyle);
	GUI.Label(new Rect(470,525,200,200),Timer_Script.tempHash[Timer_Script.timePositionArray[4]].ToString(),labelsSyle);	
	GUI.Label(new Rect(470,560,200,200),Timer_Script.tempHash[Timer_Script.timePositionArray[5]].ToString(),labelsSyle);

	// This column formats the same timePositionArray element as a time. The element is converted
	// to float first.
	GUI.Label(new Rect(630,380,400,400),Timer_Script.setTimeFormatforDisplay(System.Convert.ToSingle(Timer_Script.timePositionArray[0])),labelsSyle);
	GUI.Label(new Rect(630,415,200,200),Timer_Script.setTimeFormatforDisplay(System.Convert.ToSingle(Timer_Script.timePositionArray[1])),labelsSyle);
	GUI.Label(new Rect(630,455,200,200),Timer_Script.setTimeFormatforDisplay(System.Convert.ToSingle(Timer_Script.timePositionArray[2])),labelsSyle);
	GUI.Label(new Rect(630,490,200,200),Timer_Script.setTimeFormatforDisplay(System.Convert.ToSingle(Timer_Script.timePositionArray[3])),labelsSyle);
	GUI.Label(new Rect(630,525,200,200),Timer_Script.setTimeFormatforDisplay(System.Convert.ToSingle(Timer_Script.timePositionArray[4])),labelsSyle);	
	GUI.Label(new Rect(630,560,200,200),Timer_Script.setTimeFormatforDisplay(System.Convert.ToSingle(Timer_Script.timePositionArray[5])),labelsSyle);
	
	
	
	if(GUI.Button(new Rect(80,610,200,80),string.Empty,restartButtonSyle)){
		// These objects are destroyed by hand because the scene reload would otherwise keep them.
		for(int i =0;i<destroyObjects.Length;i++)
		Destroy(destroyObjects[i]);	
		Application.LoadLevel("loadingScene");	
	}

	if (GUI.Button(new Rect(680,610,200,80),string.Empty,mainMenuButtonSyle)){
		Application.LoadLevel("mainMenuScene");
		MainMenuController_Script.isFromGamePlay = true;		
	}



	
	// All three notices use the same Rect, so they are drawn in the same place.
	if(PlayerPrefs.GetInt("displayLevel2UnlockedTag")==1 && PlayerPrefs.GetInt("Level2Unlocked")==1)
		GUI.Label(new Rect(400,650,400,400),"Level 2 Unlocked",labelsSyle);	
	
	if(PlayerPrefs.GetInt("displayLevel3UnlockedTag")==1 && PlayerPrefs.GetInt("Level3Unlocked")==1)
		GUI.Label(new Rect(400,650,400,400),"Level 3 Unlocked",labelsSyle);
		
	// new level added	
	if(PlayerPrefs.GetInt("displayLevel4UnlockedTag")==1 && PlayerPrefs.GetInt("Level4Unlocked")==1)
		GUI.Label(new Rect(400,650,400,400),"Level 4 Unlocked",labelsSyle);	
	

	GUI.matrix = svMat; // restore matrix
	}
	
	public void levelUnlockingManagment(){
		// A missing key reads as 0, which matches no level. For example, finishing third (position
		// 3) on level 1 passes the check of less than 4 and unlocks level 2.
		if(PlayerPrefs.GetInt("LevelNumer")==1 &&  PlayerPrefs.GetInt("PlayerPosition") <4 )
			PlayerPrefs.SetInt("Level2Unlocked",1);
		
		if(PlayerPrefs.GetInt("LevelNumer")==2 &&  PlayerPrefs.GetInt("PlayerPosition") <3)
			PlayerPrefs.SetInt("Level3Unlocked",1);


		if(PlayerPrefs.GetInt("LevelNumer")==3 &&  PlayerPrefs.GetInt("PlayerPosition") <2)
			PlayerPrefs.SetInt("Level4Unlocked",1);
	}
	
	public void OnDestroy(){
		// This clears only flags whose unlock was actually set, so a notice still waiting for its
		// unlock keeps its flag at 1.
		if(PlayerPrefs.GetInt("displayLevel2UnlockedTag")==1 && PlayerPrefs.GetInt("Level2Unlocked")==1)
			PlayerPrefs.SetInt("displayLevel2UnlockedTag",0);
			
		if(PlayerPrefs.GetInt("displayLevel3UnlockedTag")==1 && PlayerPrefs.GetInt("Level3Unlocked")==1)
			PlayerPrefs.SetInt("displayLevel3UnlockedTag",0);	
			
		if(PlayerPrefs.GetInt("displayLevel4UnlockedTag")==1 && PlayerPrefs.GetInt("Level4Unlocked")==1)
			PlayerPrefs.SetInt("displayLevel4UnlockedTag",0);		
	}
}
