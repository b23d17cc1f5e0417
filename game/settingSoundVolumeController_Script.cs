/*
 * Shows the sound settings screen with two volume bars, music and effects, each stepped by 10
 * between 0 and 100 with plus and minus buttons. The bar values are saved to PlayerPrefs and
 * double as the drawn bar width in pixels over a 100-pixel background. Each press updates the
 * value, plays a button sound, saves it, then sends the matching volume message to the
 * StartUpSoundController_Script found in Start. The back button or Escape loads mainMenuScene.
 */
using UnityEngine;



[System.Serializable]
public class settingSoundVolumeController_Script : MonoBehaviour
{
	float originalWidth = 1024.0f;
	float originalHeight = 768.0f;
	private Vector3 scale;
	public GUISkin skin;
	
	public  StartUpSoundController_Script startUpSoundController;
	
	public Texture progressBarTexture;
	public Texture settingsTexture;
	public Texture progressBarBGTexture;
	
	/// <summary>
	/// These initial values are replaced in Start by the saved value, or by a default of 10 for
	/// music and 100 for effects.
	/// </summary>
	public int progressBarWidth_Sound =300;
	public int progressBarWidth_FX =300;
	
	public GUIStyle bgLayerStyle;
	public GUIStyle plusButtonStyle;
	public GUIStyle minusButtonStyle;
	public GUIStyle backButtonStyle;
	public GUIStyle musicLabelStyle;
	public GUIStyle fxLabelStyle;

	
	// Use this for initialization
	public void Start ()
	{
		if(PlayerPrefs.HasKey("progressBarWidth_Sound"))
		{
			progressBarWidth_Sound = PlayerPrefs.GetInt("progressBarWidth_Sound");
		}
		else{progressBarWidth_Sound = 10;}
		
		if(PlayerPrefs.HasKey("progressBarWidth_FX"))
		{
			progressBarWidth_FX = PlayerPrefs.GetInt("progressBarWidth_FX");
		}
		else{progressBarWidth_FX = 100;}
		
		// Looked up by type among loaded objects; every button press below sends messages to it.
		startUpSoundController = (StartUpSoundController_Script)FindObjectOfType(typeof(StartUpSoundController_Script));
	}
	
	public void  OnGUI()
	{	
		//Quality_Scale
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		
		// save current matrix
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		//Tell the application to use our "GUISkin" instead of the default
		GUI.skin = skin;
		GUI.skin.label.fontSize = 30;
		
		
		// Covers the whole design area, so after scaling it fills the screen.
		GUI.Box(new Rect(0,0,originalWidth,originalHeight),"", bgLayerStyle);
		GUI.DrawTexture(new Rect(650,90,272,30), settingsTexture);
		
		//Back Button
		if(GUI.Button(new Rect(40,626,100,100),"", backButtonStyle) ||  Input.GetKeyDown(KeyCode.Escape)){Application.LoadLevel("mainMenuScene");	}
		
		
		GUI.DrawTexture(new Rect(580,320,100,27), progressBarBGTexture);
		// The value is used directly as width, so 60 fills 60 of the background's 100 pixels.
		GUI.DrawTexture(new Rect(580,320,progressBarWidth_Sound,27), progressBarTexture);
		
		if(GUI.Button(new Rect(700,300,52,60),"", plusButtonStyle))
		{
			soundProgressInc();
		
			startUpSoundController.SendMessage("playButtonSound");
			PlayerPrefs.SetInt("progressBarWidth_Sound",progressBarWidth_Sound);
			startUpSoundController.SendMessage("soundVolumeInc");
		}
		if(GUI.Button(new Rect(500,300,52,60),"", minusButtonStyle))
		{
			soundProgressDec();
			
			startUpSoundController.SendMessage("playButtonSound");
			PlayerPrefs.SetInt("progressBarWidth_Sound",progressBarWidth_Sound);
			startUpSoundController.SendMessage("soundVolumeDec");
		}

		GUI.DrawTexture(new Rect(580,470,100,27), progressBarBGTexture);
		GUI.DrawTexture(new Rect(580,470,progressBarWidth_FX,27), progressBarTexture);
		
		if(GUI.Button(new Rect(700,460,52,60),"", plusButtonStyle))
		{
			FXProgressInc();
			
			startUpSoundController.SendMessage("playButtonSound");
			PlayerPrefs.SetInt("progressBarWidth_FX",progressBarWidth_FX);
			startUpSoundController.SendMessage("FXVolumeInc");
		}
		if(GUI.Button(new Rect(500,460,52,60),"", minusButtonStyle))
		{
			FXProgressDec();
			
			startUpSoundController.SendMessage("playButtonSound");
			PlayerPrefs.SetInt("progressBarWidth_FX",progressBarWidth_FX);
			startUpSoundController.SendMessage("FXVolumeDec");
		}
		
		GUI.matrix = svMat;
	}

	public void soundProgressInc()
	{
		// The check runs before the step, so 90 becomes 100 and 100 stays.
		if(progressBarWidth_Sound < 100)
		{
			progressBarWidth_Sound += 10;
		}
	}

	public void soundProgressDec()
	{
		// Mirrors the increment: 10 becomes 0 and 0 stays.
		if(progressBarWidth_Sound > 0)
		{
			progressBarWidth_Sound -= 10;
		}
	}


	public void FXProgressInc()
	{
		if(progressBarWidth_FX < 100)
		{
			progressBarWidth_FX += 10;
		}
	}
	
	public void  FXProgressDec()
	{
		if(progressBarWidth_FX > 0)
		{
			progressBarWidth_FX -= 10;
		}
	}



}
