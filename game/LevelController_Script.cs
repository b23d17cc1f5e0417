/*
 * Draws a level-select screen for four levels, laid out at 1024 by 768 and scaled to the screen.
 * Level 1 is always open. Levels 2 to 4 open only when their PlayerPrefs unlock key equals 1;
 * otherwise a lock texture covers them, and pressing one shows a popup with its unlock condition.
 * Choosing a level stores its number under "LevelNumer" and loads the loading scene, whose script
 * reads that key to pick the gameplay scene.
 */
using UnityEngine;

public class LevelController_Script : MonoBehaviour
{

	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	private Vector3 scale ;
	
	public GUISkin skin;
	
	public Texture lockLevelTexture;
	public Texture popUpBGTexture;
	
	int level1_Race;
	int level2_Race;
	int level3_Race;
	int level4_Race;
	
	bool displayPopUp1;
	bool displayPopUp2;
	bool displayPopUp3;
	
	public GUIStyle bgLayerStyle;
	public GUIStyle labelStyle;
	public GUIStyle levelButtonsStyle;
	public GUIStyle crossButtonStyle;
	public GUIStyle backButtonStyle;

	void Start ()
	{
		PlayerPrefs.SetInt("pause",1);
		
		// Each unlock key is seeded with 0 on first run, so every key is present and reads as
		// locked. Keys that already hold a value are left alone.
		if(PlayerPrefs.HasKey("Level2Unlocked"))
			Debug.Log("hasKey");
		else
			PlayerPrefs.SetInt("Level2Unlocked",0);
		
		
		if(PlayerPrefs.HasKey("Level3Unlocked"))
			Debug.Log("hasKey");
		else
			PlayerPrefs.SetInt("Level3Unlocked",0);
		
		
		if(PlayerPrefs.HasKey("Level4Unlocked"))
			Debug.Log("hasKey");
		else
			PlayerPrefs.SetInt("Level4Unlocked",0);
		
		
		displayPopUp1 = false;
		displayPopUp2 = false;
		displayPopUp3 = false;
		
	}
	
	void Update ()
	{

	}
	
	void OnGUI()
	{
			// A 2048 by 1536 screen gives scale (2, 2, 1), so the full-screen background Box drawn
			// at 1024 by 768 fills the real screen.
			scale.x = Screen.width / originalWidth ; 
			scale.y = Screen.height / originalHeight ;
			scale.z = 1;
			 
			
			var svMat = GUI.matrix; // save current matrix
			 // substitute matrix - only scale is altered from standard
			GUI.skin = skin;
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
			
			GUI.skin.label.fontSize = 30;
			
			GUI.Box(new Rect(0,0,originalWidth,originalHeight), string.Empty,bgLayerStyle);
			
			// Level buttons and Back are drawn only while no popup is open, so an open popup's
			// close button is the only thing that can be clicked.
			if(displayPopUp1 == false && displayPopUp2 == false && displayPopUp3 == false)
			{
				///// Level 1 /////
				if(GUI.Button(new Rect(160f, 133f, 320f, 220f), string.Empty,levelButtonsStyle))
				{
					PlayerPrefs.SetInt("LevelNumer",1);
					Application.LoadLevel("loadingScene");
				}
				
				///// Level 2 /////
				if(GUI.Button(new Rect(580f, 133f, 320f, 220f), string.Empty,levelButtonsStyle))
				{
					if(PlayerPrefs.GetInt("Level2Unlocked") == 1)
					{
						PlayerPrefs.SetInt("LevelNumer",2);
						Application.LoadLevel("loadingScene");
					}
					else
					{
						displayPopUp1 = true;
					}
				}
				
				///// Level 3 /////
				if(GUI.Button(new Rect(160f, 350f, 320f, 220f), string.Empty,levelButtonsStyle))
				{
					if(PlayerPrefs.GetInt("Level3Unlocked") == 1)
					{
						PlayerPrefs.SetInt("LevelNumer",3);
						Application.LoadLevel("loadingScene");
					}
					else
					{
						displayPopUp2 = true;
					}
				}
				
				///// Level 4 /////
				if(GUI.Button(new Rect(580f, 350f, 320f, 220f), string.Empty,levelButtonsStyle))
				{
					if(PlayerPrefs.GetInt("Level4Unlocked") == 1)
					{
						PlayerPrefs.SetInt("LevelNumer",4);
						Application.LoadLevel("loadingScene");
					}
					else
					{
						displayPopUp3 = true;
					}
				}
				
				///// Start Back /////
				if(GUI.Button(new Rect(0f, 610f, 100f, 130f), string.Empty,backButtonStyle) || Input.GetKeyDown(KeyCode.Escape))
				{
					Application.LoadLevel("carGarageScene");
				}
			}
			
			// Lock overlays are drawn every frame, whether or not a popup is open, for each level
			// whose key still reads 0.
			if(PlayerPrefs.GetInt("Level2Unlocked") == 0)
				GUI.DrawTexture(new Rect(550,290,200,120),lockLevelTexture);
			
			if(PlayerPrefs.GetInt("Level3Unlocked") == 0)
				GUI.DrawTexture(new Rect(240,510,200,100),lockLevelTexture);
			
			if(PlayerPrefs.GetInt("Level4Unlocked") == 0)
				GUI.DrawTexture(new Rect(555,510,200,100),lockLevelTexture);
			
			// All three popups share one background rectangle and one close-button position and
			// differ only in their text. Each close button clears only its own flag, which brings
			// the level buttons back.
			if(displayPopUp1 == true)
			{
				GUI.DrawTexture(new Rect(0,180,originalWidth,384),popUpBGTexture);
				
				GUI.Label(new Rect(350,340,300,500),"To Unlock:"+ "\nCross Finish Line atleast 3rd in Level 1",labelStyle);
				
				///// Level 2 Cross /////
				if(GUI.Button(new Rect(795f, 265f, 68f, 68f), string.Empty,crossButtonStyle))
				{
					displayPopUp1 = false;
				}
			}
						
			if(displayPopUp2 == true)
			{
				GUI.DrawTexture(new Rect(0,180,originalWidth,384),popUpBGTexture);
				
				GUI.Label(new Rect(350,340,300,500),"To Unlock:"+ "\nCross Finish Line atleast 2nd in Level 2",labelStyle);
				
				///// Level 3 Cross /////
				if(GUI.Button(new Rect(795f, 265f, 68f, 68f), string.Empty,crossButtonStyle))
				{
					displayPopUp2 = false;
				}
			}
			
			if(displayPopUp3 == true)
			{
				GUI.DrawTexture(new Rect(0,180,originalWidth,384),popUpBGTexture);
				
				GUI.Label(new Rect(350,340,300,500),"To Unlock:"+ "\nCross Finish Line 1st in Level 3",labelStyle);
				
				///// Level 4 Cross /////
				if(GUI.Button(new Rect(795f, 265f, 68f, 68f), string.Empty,crossButtonStyle))
				{
					displayPopUp3 = false;
				}
			}
			
			// Putting back the saved matrix keeps the scaling out of any other OnGUI drawing.
			GUI.matrix = svMat;		// restore matrix
	}
}
