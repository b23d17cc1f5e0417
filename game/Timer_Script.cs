/*
 * Runs a four-second pre-race countdown, then a race clock, and draws both through IMGUI scaled
 * from a 1024x768 layout. Update advances either countDown or timer depending on the static
 * startRace flag. OnGUI is what flips that flag once countDown drops below 1, so the clock starts
 * only after the GUI has run. Static per-car times can be filled in by assignTimersToEachCar and
 * then ranked by setPositionsAccordingToTime, which keys each car's label by its time in tempHash.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class Timer_Script : MonoBehaviour
{
	public GUISkin skin;
	
	public static int displayMinutes;
	public static int displaySeconds;
	public static int displayFractionSeconds;
	public static string timerText;
	public static float timer;
	public string countDownText;
	public float countDown;

	public static float player_Timer;
	public static float enemy1_Timer;
	public static float enemy2_Timer;
	public static float enemy3_Timer;
	public static float enemy4_Timer;
	public static float enemy5_Timer;

	/// <summary>
	/// Maps each car's time to its display label; Hashtable.Add throws on a key already present, so
	/// it is cleared on Start before a new race fills it.
	/// </summary>
	public static Hashtable tempHash = new Hashtable();
	public static Array timePositionArray = new Array();

	float originalWidth = 1024.0f;
	float originalHeight = 768.0f;
	private Vector3 scale;

	public GUIStyle timerStyle;
	public static bool startRace;


	
	// Use this for initialization
	public void Start ()
	{
		tempHash.Clear();
		timer = 0;
		player_Timer = enemy1_Timer = enemy2_Timer = enemy3_Timer = enemy4_Timer = enemy5_Timer = 0;
		countDown = 4f;
		// Time.deltaTime is scaled by timeScale, so this restores normal speed for both the
		// countdown and the race clock.
		Time.timeScale = 1;
		startRace = false;
		tempHash.Clear();
	}

	// Update is called once per frame
	public void Update ()
	{
		if(startRace)
		{
			timer += Time.deltaTime;
		}
		else
		{
			countDown -= Time.deltaTime;
		}
	}

	public static void assignTimersToEachCar()
	{
		// Only cars still at zero get a time: the player's time plus 1064 minus that car's
		// checkpoint count, e.g. player_Timer 90 and checkpoint 1000 give 154.
		if(enemy1_Timer == 0) enemy1_Timer = player_Timer + (1064 - carsController_Script.enemy1_checkPoint);
		if(enemy2_Timer == 0) enemy2_Timer = player_Timer + (1064 - carsController_Script.enemy2_checkPoint);
		if(enemy3_Timer == 0) enemy3_Timer = player_Timer + (1064 - carsController_Script.enemy3_checkPoint);
		if(enemy4_Timer == 0) enemy4_Timer = player_Timer + (1064 - carsController_Script.enemy4_checkPoint);
		if(enemy5_Timer == 0) enemy5_Timer = player_Timer + (1064 - carsController_Script.enemy5_checkPoint);
	}

	public static void setPositionsAccordingToTime()
	{
		timePositionArray[0] = player_Timer;
		timePositionArray[1] = enemy1_Timer;
		timePositionArray[2] = enemy2_Timer;
		timePositionArray[3] = enemy3_Timer;
		timePositionArray[4] = enemy4_Timer;
		timePositionArray[5] = enemy5_Timer;

		tempHash.Add(timePositionArray[0], "YOU");
		tempHash.Add(timePositionArray[1], "DASH");
		tempHash.Add(timePositionArray[2], "TURBO");
		tempHash.Add(timePositionArray[3], "NITRO");
		tempHash.Add(timePositionArray[4], "BOLT");
		tempHash.Add(timePositionArray[5], "DRIFT");

		// After sorting, each time can be looked up in tempHash to get its car's label.
		timePositionArray.sort();
		print("set position to time");
	}

	public void OnGUI()
	{
		//Quality_Scale
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		
		// save current matrix
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		
		
		GUI.skin = skin;
		GUI.skin.button.fontSize = 30;
		GUI.skin.label.fontSize = 40;
		
		// Truncates the remaining countdown, so 3.4 shows 03; starting from 4 the display runs 03,
		// 02, 01 and then GO.
		displaySeconds = (int) (countDown % 60);
		
		if(countDown < 1)
		{
			// GO stays up only during the first second of the race clock.
			if(timer < 1)
			{
				countDownText = "GO";
				GUI.Label(new Rect(480,160,150,300), countDownText, timerStyle);
			}


			startRace = true;
		}
		else
		{
			countDownText = string.Format("{0:00}", displaySeconds);
			GUI.Label(new Rect(480,160,150,300), countDownText, timerStyle);
		}
		
		
		
		if(startRace)
		{
			GUI.Label (new Rect(811, 60, 300, 300), setTimeFormatforDisplay(timer), timerStyle); 

		}
		else
		{
			GUI.Label (new Rect(811, 60, 300, 300), "00:00:00", timerStyle); 
		}
		
		
		GUI.matrix = svMat;
	}
	
	public static string setTimeFormatforDisplay(float timeInSeconds)
	{
		// The cast applies before the division, so both minutes and seconds use whole seconds;
		// e.g. 75.25 gives 1 minute, 15 seconds and 25 hundredths, formatted as 01:15:25.
		displayMinutes = (int) timeInSeconds/60;
		displaySeconds = (int) timeInSeconds % 60;
		displayFractionSeconds = (int) (timeInSeconds * 100 % 100);

		timerText = string.Format("{0:00}:{1:00}:{2:00}", displayMinutes, displaySeconds, displayFractionSeconds);
		
		return timerText;
	}
}
