/*
 * Ranks the player against five AI cars and builds the race HUD text. Start resets all static lap
 * and checkpoint counters and the per-car scores, hands the selected player car to each AI car,
 * and collects the tagged checkpoints in SortingGO_Script order. Each Update then runs in a fixed
 * order: manageCarLaps turns lap counts into score offsets, displayPositions adds checkpoint
 * counts to them and places the player, and displayLaps and wrongWayIndication fill the remaining
 * strings. OnGUI only draws those strings, scaled from a 1024x768 layout.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class carsController_Script : MonoBehaviour
{
	float originalWidth = 1024.0f;
	float originalHeight = 768.0f;
	private Vector3 scale;
	public GUISkin skin;

	/// <summary>
	/// Indexed by SelectedPlayerCar minus one; the chosen entry is also the car checked for
	/// wrong-way driving.
	/// </summary>
	public GameObject[] playerCarArray;
	public GameObject[] enemyCarArray;

	/// <summary>
	/// Holds the five AI progress scores; after sorting, index 4 is treated as the leading AI car.
	/// </summary>
	public Array positionArray = new Array();
	
	GameObject[] checkPointsArray;

	//LapCounter
	public static int player_lapCount;
	public static int enemy1_lapCount;
	public static int enemy2_lapCount;
	public static int enemy3_lapCount;
	public static int enemy4_lapCount;
	public static int enemy5_lapCount;

	/// <summary>
	/// Lap offset per car, 1200 per completed lap, added to its checkpoint count to make a single
	/// comparable progress score.
	/// </summary>
	public int player_lapCountCheck;
	public int enemy1_lapCountCheck;
	public int enemy2_lapCountCheck;
	public int enemy3_lapCountCheck;
	public int enemy4_lapCountCheck;
	public int enemy5_lapCountCheck;
	
	//CheckPointsCounter
	public static int player_checkPoint;
	public static int enemy1_checkPoint;
	public static int enemy2_checkPoint;
	public static int enemy3_checkPoint;
	public static int enemy4_checkPoint;
	public static int enemy5_checkPoint;

	//PositionCounter
	public int player_Postion;
	public int enemy1_Postion;
	public int enemy2_Postion;
	public int enemy3_Postion;
	public int enemy4_Postion;
	public int enemy5_Postion;
	
	string positionText;
	string lapText;
	string wrongWayText;

	public GUIStyle randomTextStyle;
	public GUIStyle speedTextStyle;

	// Use this for initialization
	public void Start ()
	{
		player_lapCount = 0;
		enemy1_lapCount = 0;
		enemy2_lapCount = 0;
		enemy3_lapCount = 0;
		enemy4_lapCount = 0;
		enemy5_lapCount = 0;

		player_lapCountCheck = 0;
		enemy1_lapCountCheck = 0;
		enemy2_lapCountCheck = 0;
		enemy3_lapCountCheck = 0;
		enemy4_lapCountCheck = 0;
		enemy5_lapCountCheck = 0;

		player_checkPoint = 0;
		enemy1_checkPoint = 0;
		enemy2_checkPoint = 0;
		enemy3_checkPoint = 0;
		enemy4_checkPoint = 0;
		enemy5_checkPoint = 0;

		player_Postion = 0;
		enemy1_Postion = 0;
		enemy2_Postion = 0;
		enemy3_Postion = 0;
		enemy4_Postion = 0;
		enemy5_Postion = 0;


		
		// SelectedPlayerCar is read as 1-based, so a value of 1 picks playerCarArray[0];
		// SendMessage calls getPlayerCar on every component of each AI car's GameObject.
		GameObject.Find("Enemy_AICar01").GetComponent("AI_Script1").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1]);
		GameObject.Find("Enemy_AICar02").GetComponent("AI_Script").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1]);
		GameObject.Find("Enemy_AICar03").GetComponent("AI_Script2").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1]);
		GameObject.Find("Enemy_AICar04").GetComponent("AI_Script3").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1]);
		GameObject.Find("Enemy_AICar05").GetComponent("AI_Script3").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1]);

		checkPointsArray = GameObject.FindGameObjectsWithTag("checkPoints");
		// wrongWayIndication indexes this array by checkpoint count, so it relies on this sorted
		// order.
		checkPointsArray = SortingGO_Script.SortArray(checkPointsArray);
	}
	
	// Update is called once per frame
	public void Update ()
	{
		// Laps must be converted before displayPositions reads the lap offsets, or positions would
		// lag one frame behind a lap change.
		manageCarLaps();
		displayPositions();
		displayLaps();
		wrongWayIndication();

	}
	
	public void manageCarLaps()
	{
		print("Mage car laps");
		
		// Only lap counts 0 to 4 are mapped; any other value leaves the previous offset in place.
		switch(player_lapCount)
		{
		case 0:
			player_lapCountCheck = 0;
			break;
		case 1:
			player_lapCountCheck = 1200;
			break;
		case 2:
			player_lapCountCheck = 2400;
			break;
		case 3:
			player_lapCountCheck = 3600;
			break;
		case 4:
			player_lapCountCheck = 4800;
			break;
		}
		
		switch(enemy1_lapCount)
		{ 
		case 0:
			enemy1_lapCountCheck = 0;
			break;
		case 1:
			enemy1_lapCountCheck = 1200;
			break;
		case 2:
			enemy1_lapCountCheck = 2400;
			break;
		case 3:
			enemy1_lapCountCheck = 3600;
			break;
		case 4:
			enemy1_lapCountCheck = 4800;
			break;
		}
		
		switch(enemy2_lapCount)
		{
		case 0:
			enemy2_lapCountCheck = 0;
			break;
		case 1:
			enemy2_lapCountCheck = 1200;
			break;
		case 2:
			enemy2_lapCountCheck = 2400;
			break;
		case 3:
			enemy2_lapCountCheck = 3600;
			break;
		case 4:
			enemy2_lapCountCheck = 4800;
			break;
		}

		switch(enemy3_lapCount)
		{
		case 0:
			enemy3_lapCountCheck = 0;
			break;
		case 1:
			enemy3_lapCountCheck = 1200;
			break;
		case 2:
			enemy3_lapCountCheck = 2400;
			break;
		case 3:
			enemy3_lapCountCheck = 3600;
			break;
		case 4:
			enemy3_lapCountCheck = 4800;
			break;
		}

		switch(enemy4_lapCount)
		{
		case 0:
			enemy4_lapCountCheck = 0;
			break;
		case 1:
			enemy4_lapCountCheck = 1200;
			break;
		case 2:
			enemy4_lapCountCheck = 2400;
			break;
		case 3:
			enemy4_lapCountCheck = 3600;
			break;
		case 4:
			enemy4_lapCountCheck = 4800;
			break;
		}

		switch(enemy5_lapCount)
		{
		case 0:
			enemy5_lapCountCheck = 0;
			break;
		case 1:
			enemy5_lapCountCheck = 1200;
			break;
		case 2:
			enemy5_lapCountCheck = 2400;
			break;
		case 3:
			enemy5_lapCountCheck = 3600;
			break;
		case 4:
			enemy5_lapCountCheck = 4800;
			break;
		}
		
	}
	
	public void displayLaps()
	{	
		// The lap total shown is fixed at 2.
		lapText = player_lapCount.ToString()+"/"+ 2;
		
	}
	
	public void displayPositions()
	{
		print("dissplayPosition");
		
		// Score is checkpoint count plus lap offset, e.g. lap 1 at checkpoint 35 gives 1235.
		player_Postion = player_checkPoint + player_lapCountCheck;
		positionArray[0] = enemy1_checkPoint + enemy1_lapCountCheck;
		positionArray[1] = enemy2_checkPoint + enemy2_lapCountCheck;
		positionArray[2] = enemy3_checkPoint + enemy3_lapCountCheck;
		positionArray[3] = enemy4_checkPoint + enemy4_lapCountCheck;
		positionArray[4] = enemy5_checkPoint + enemy5_lapCountCheck;
		positionArray.sort();

		var positionArray_4 = (int)positionArray[4];
		var positionArray_3 = (int)positionArray[3];
		var positionArray_2 = (int)positionArray[2];
		var positionArray_1 = (int)positionArray[1];
		var positionArray_0 = (int)positionArray[0];

		// Each branch places the player between two neighbouring AI scores, e.g. sorted [10, 40,
		// 1210, 1230, 2405] with a player score of 1220 gives 3/6; comparisons are strict, so a
		// score equal to an AI score matches no branch and the previous text and stored position
		// stay.
		if(player_Postion > positionArray_4 )
		{		
			positionText = "1/6";
			
			// The position is also saved to PlayerPrefs under PlayerPosition on every frame it
			// matches.
			PlayerPrefs.SetInt("PlayerPosition",1);
		}
		if(player_Postion < positionArray_4 && player_Postion > positionArray_3 )
		{
			positionText = "2/6";
			
			PlayerPrefs.SetInt("PlayerPosition",2);
		}
		if(player_Postion < positionArray_3 && player_Postion > positionArray_2 )
		{
			positionText = "3/6";
			
			PlayerPrefs.SetInt("PlayerPosition",3);
		}
		if(player_Postion < positionArray_2 && player_Postion > positionArray_1 )
		{
			positionText = "4/6";
			
			PlayerPrefs.SetInt("PlayerPosition",4);
		}
		if(player_Postion < positionArray_1 && player_Postion > positionArray_0 )
		{
			positionText = "5/6";
			
			PlayerPrefs.SetInt("PlayerPosition",5);
		}
		if(player_Postion < positionArray_0)
		{
			positionText = "6/6";
			
			PlayerPrefs.SetInt("PlayerPosition",6);
		}
		
	}
	
	public void wrongWayIndication()
	{
		// Checkpoint counts are 1-based here, hence the -1; before the first one is passed, the first
		// one counts. A non-negative dot product means the car faces within 90 degrees of the last
		// passed checkpoint's forward direction.
		if(Vector3.Dot(checkPointsArray[System.Math.Max(player_checkPoint, 1) -1].transform.forward, playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1].transform.forward) >= 0 )
		{	
			wrongWayText = "";
			
		}
		else
		{
			wrongWayText = "Wrong Way";
		}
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
		GUI.skin.button.fontSize = 30;
		GUI.skin.label.fontSize = 40;

		
		// The wrong-way label is drawn even while paused; position and lap text are hidden then.
		GUI.Label(new Rect(380,160, 300,50), wrongWayText, randomTextStyle);
		if(PauseController_Script.paused == false)
		{
			GUI.Label(new Rect(20,60,100,50), positionText, randomTextStyle);
			GUI.Label(new Rect(300,50,100,50), lapText, randomTextStyle);
		}
		
		// Restoring the saved matrix keeps this scale from leaking into other GUI code drawn later
		// in the frame.
		GUI.matrix = svMat;
	}

}
