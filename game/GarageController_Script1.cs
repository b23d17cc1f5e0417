/*
 * Shows the player one garage car at a time and lets them step through six cars with Next and
 * Previous before starting a race or going back. The GUI is laid out at 1024 by 768 and scaled to
 * the real screen. A button press shows the new car at once. Update hides the old car later, only
 * while the static trigger flag on GarageTarget2Controller_Script1 is raised. The selected car
 * number is kept in PlayerPrefs under "SelectedPlayerCar".
 */
using UnityEngine;

public class GarageController_Script1 : MonoBehaviour
{
	
	/// <summary>
	/// Design resolution the GUI is laid out in. OnGUI divides the real screen size by these, so a
	/// 1024 by 768 screen gives a scale of 1.
	/// </summary>
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	private Vector3 scale ;
	
	public GUISkin skin;
	
	/// <summary>
	/// One-based number of the visible car, so array element carsButtonCounter-1 is on show. The
	/// Next and Previous guards keep it between 1 and 6, so grageCarsArray needs at least six
	/// entries.
	/// </summary>
	int carsButtonCounter = 1;
	
	public GameObject[] grageCarsArray;
	
	public GameObject[] targetArray;
	/// <summary>
	/// Direction of the last switch, which Update reads to pick the car to hide. True means the
	/// outgoing car sits one slot below the visible one; false means one slot above.
	/// </summary>
	bool isNext;
	
	/// <summary>
	/// Static gate for Next and Previous. A press only acts while it is true, and the press clears
	/// it, so further presses do nothing until it is set true again. Start resets it because
	/// statics keep their value across scene loads.
	/// </summary>
	public static bool isNotDisableFunction;
	public StartUpSoundController_Script startUpSoundController;
	
	public GUIStyle nextButtonStyle;
	public GUIStyle previousButtonStyle;
	public GUIStyle backButtonStyle;
	public GUIStyle raceButtonStyle;
	
	// Use this for initialization
	void Start ()
	{
	
		if(PlayerPrefs.HasKey("SelectedPlayerCar"))
		{
			// The saved value uses the same one-based numbering, so a stored 3 activates
			// grageCarsArray[2].
			carsButtonCounter = PlayerPrefs.GetInt("SelectedPlayerCar");
			grageCarsArray[carsButtonCounter-1].SetActive(true);
		}
		else
		{
			carsButtonCounter = 1;
			grageCarsArray[carsButtonCounter-1].SetActive(true);
		}
		
		startUpSoundController =FindObjectOfType(typeof(StartUpSoundController_Script)) as StartUpSoundController_Script;
		isNotDisableFunction = false;
		// Also reset here, since a static flag left raised from an earlier visit would make Update
		// hide a car straight away.
		GarageTarget2Controller_Script1.setTriggerOFF = false;
	}
	
	// Update is called once per frame
	void Update ()
	{

		// While the flag stays raised this runs every frame. It makes the first target's collider
		// solid, parks the outgoing car at a fixed local position, deactivates it and saves the
		// current car number.
		if(GarageTarget2Controller_Script1.setTriggerOFF == true)
		{
			targetArray[0].collider.isTrigger = false;
			
			if(isNext == true)
			{
				// After Next the outgoing car is one slot below. Moving from 2 to 3 hides
				// grageCarsArray[1], that is index counter-2.
				grageCarsArray[carsButtonCounter-2].transform.localPosition = new Vector3(-29.47121f,-11.43495f,-79.96838f);
				grageCarsArray[carsButtonCounter-2].SetActive(false);
				
				PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
			}
			else
			{
				// After Previous the outgoing car is one slot above. Moving from 3 to 2 hides
				// grageCarsArray[2], that is index counter.
				grageCarsArray[carsButtonCounter].transform.localPosition = new Vector3(-29.47121f,-11.43495f,-79.96838f);
				grageCarsArray[carsButtonCounter].SetActive(false);
				
				PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
			}
			
			
		}
	}
	
	void OnGUI ()
	{
			// A 2048 by 1536 screen gives scale (2, 2, 1), so every Rect below is drawn twice as
			// large in both directions.
			scale.x = Screen.width / originalWidth ; 
			scale.y = Screen.height / originalHeight ;
			scale.z = 1;
			 
			
			var svMat = GUI.matrix; // save current matrix
			 // substitute matrix - only scale is altered from standard
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
			
			GUI.skin = skin;
			GUI.skin.button.fontSize = 30;
			
			///// Race Start /////
			if(GUI.Button(new Rect(572f, 672f, 452f, 96f), string.Empty,raceButtonStyle))
			{
				// Saving here as well as in Update keeps the shown car even when no switch has
				// happened since the scene opened.
				PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
				startUpSoundController.SendMessage("playButtonSound");
				GarageCar_Script.freezeCar = false;
				Application.LoadLevel("levelScene");
			}
			
			///// START Back /////
			if(GUI.Button(new Rect(0f, 672f, 452f, 96f), string.Empty,backButtonStyle))
			{
				startUpSoundController.SendMessage("playButtonSound");
				GarageCar_Script.freezeCar = false;
				Application.LoadLevel ("mainMenuScene");
			}
			
			///// START Next /////
			if(carsButtonCounter < 6 && GUI.Button(new Rect(920, 320, 74f, 108f), string.Empty,nextButtonStyle))
			{
				if(carsButtonCounter < 6 && isNotDisableFunction == true)
				{
					// Each case runs the same steps: clear the freeze and trigger flags and make
					// the target collider a trigger again. Then show the car one past the visible
					// one (index counter), record the direction, close the gate and step the
					// counter up.
					switch(carsButtonCounter)
					{
						case 1:
							GarageCar_Script.freezeCar = false;
							GarageTarget2Controller_Script1.setTriggerOFF = false;
							
							targetArray[0].collider.isTrigger = true;
							
							grageCarsArray[carsButtonCounter].SetActive(true);
							isNext = true;
							isNotDisableFunction = false;
							carsButtonCounter = carsButtonCounter + 1;
						break;
						
						case 2:
							GarageCar_Script.freezeCar = false;
							GarageTarget2Controller_Script1.setTriggerOFF = false;
							
							targetArray[0].collider.isTrigger = true;
							
							grageCarsArray[carsButtonCounter].SetActive(true);
							isNext = true;
							isNotDisableFunction = false;
							carsButtonCounter = carsButtonCounter + 1;
						break;
						
						case 3:
							GarageCar_Script.freezeCar = false;
							GarageTarget2Controller_Script1.setTriggerOFF = false;
							
							targetArray[0].collider.isTrigger = true;
							
							grageCarsArray[carsButtonCounter].SetActive(true);
							isNext = true;
							isNotDisableFunction = false;
							carsButtonCounter = carsButtonCounter + 1;
						break;
						
						case 4:
							GarageCar_Script.freezeCar = false;
							GarageTarget2Controller_Script1.setTriggerOFF = false;
							
							targetArray[0].collider.isTrigger = true;
							
							grageCarsArray[carsButtonCounter].SetActive(true);
							isNext = true;
							isNotDisableFunction = false;
							carsButtonCounter = carsButtonCounter + 1;
						break;
						
						case 5:
							GarageCar_Script.freezeCar = false;
							GarageTarget2Controller_Script1.setTriggerOFF = false;
							
							targetArray[0].collider.isTrigger = true;
							
							grageCarsArray[carsButtonCounter].SetActive(true);
							isNext = true;
							isNotDisableFunction = false;
							carsButtonCounter = carsButtonCounter + 1;
						break;
						
						case 6:
							GarageCar_Script.freezeCar = false;
							GarageTarget2Controller_Script1.setTriggerOFF = false;
							
							targetArray[0].collider.isTrigger = true;
							
							grageCarsArray[carsButtonCounter].SetActive(true);
							isNext = true;
							isNotDisableFunction = false;
							carsButtonCounter = carsButtonCounter + 1;
						break;
					}
				}
			}
			
			///// START Previous /////
			if(carsButtonCounter > 1 && GUI.Button(new Rect(30f, 320f, 74f, 108f), string.Empty,previousButtonStyle))
			{
				if(carsButtonCounter > 1 && isNotDisableFunction == true)
				{
					// Mirror of Next. It shows grageCarsArray[counter-2], the car before the
					// visible one, and steps the counter down. The old car stays active until
					// Update hides it.
					switch(carsButtonCounter)
					{
						case 2:
							GarageCar_Script.freezeCar = false;
							GarageTarget2Controller_Script1.setTriggerOFF = false;
							
							targetArray[0].collider.isTrigger = true;
							
							grageCarsArray[carsButtonCounter-2].SetActive(true);
							isNext = false;
							isNotDisableFunction = false;
							carsButtonCounter = carsButtonCounter - 1;
						break;
						
						case 3:
							GarageCar_Script.freezeCar = false;
							GarageTarget2Controller_Script1.setTriggerOFF = false;
							
							targetArray[0].collider.isTrigger = true;
							
							grageCarsArray[carsButtonCounter-2].SetActive(true);
							isNext = false;
							isNotDisableFunction = false;
							carsButtonCounter = carsButtonCounter - 1;
						break;
						
						case 4:
							GarageCar_Script.freezeCar = false;
							GarageTarget2Controller_Script1.setTriggerOFF = false;
							
							targetArray[0].collider.isTrigger = true;
							
							grageCarsArray[carsButtonCounter-2].SetActive(true);
							isNext = false;
							isNotDisableFunction = false;
							carsButtonCounter = carsButtonCounter - 1;
						break;
						
						case 5:
							GarageCar_Script.freezeCar = false;
							GarageTarget2Controller_Script1.setTriggerOFF = false;
							
							targetArray[0].collider.isTrigger = true;
							
							grageCarsArray[carsButtonCounter-2].SetActive(true);
							isNext = false;
							isNotDisableFunction = false;
							carsButtonCounter = carsButtonCounter - 1;
						break;
						
						case 6:
							GarageCar_Script.freezeCar = false;
							GarageTarget2Controller_Script1.setTriggerOFF = false;
							
							targetArray[0].collider.isTrigger = true;
							
							grageCarsArray[carsButtonCounter-2].SetActive(true);
							isNext = false;
							isNotDisableFunction = false;
							carsButtonCounter = carsButtonCounter - 1;
						break;
					}
				}
			}
			
			
			// Putting back the saved matrix keeps this scaling out of any other OnGUI drawing.
			GUI.matrix = svMat;		// restore matrix
	}
}
