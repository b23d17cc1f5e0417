/*
 * Runs the garage screen. It steps through up to six cars with next and previous buttons, and it
 * can start the race or go back to the main menu. A click counts only after a collision on
 * GarageTarget1Controller_Script sets isNotDisableFunction. The click shows the neighbouring car,
 * unfreezes the cars and makes targetArray[0] a trigger. When GarageTarget2Controller_Script1
 * later reports a collision, Update moves the car shown before back to a fixed spot, hides it and
 * saves the selection in PlayerPrefs. carsButtonCounter is the 1-based number of the shown car, so
 * car n lives at grageCarsArray[n-1].
 */
using UnityEngine;
using System;

[Serializable]
public class GarageController_Script : MonoBehaviour {

	private float originalWidth = 1024f;
    private float originalHeight = 768f;
    private Vector3 scale;
    public GUISkin skin;
	/// <summary>
	/// This is 1-based, and the button guards keep it between 1 and 6.
	/// </summary>
	private int carsButtonCounter =1;
	public GameObject[] grageCarsArray;
	public GameObject[] targetArray;
	/// <summary>
	/// Holds the direction of the last move, so Update knows which neighbour to hide.
	/// </summary>
	private bool isNext;
	[NonSerializedAttribute]
	public static bool isNotDisableFunction;
	public StartUpSoundController_Script startUpSoundController;
	public GUIStyle nextButtonStyle;
	public GUIStyle previousButtonStyle;
	public GUIStyle backButtonStyle;
	public GUIStyle raceButtonStyle;
	
	public virtual void Start (){
		// Car 1 is unlocked on every Start, so its race button shows from the first frame.
		PlayerPrefs.SetInt("LockedLevel1",1);
		PlayerPrefs.Save(); 
		carsButtonCounter = 1;
		grageCarsArray[carsButtonCounter-1].SetActive(true);
		this.startUpSoundController = ((StartUpSoundController_Script)GameObject.FindObjectOfType(typeof(StartUpSoundController_Script)));
		// The static flags are reset because statics keep their values across scene loads.
		isNotDisableFunction = false;
		GarageTarget2Controller_Script1.setTriggerOFF = false;
	}
	
	public virtual void Update (){
		// This is checked every frame, so these steps repeat on each frame while the flag stays
		// set.
		if(GarageTarget2Controller_Script1.setTriggerOFF){
            // Turning the trigger off makes targetArray[0] a solid collider again.
            targetArray[0].collider.isTrigger=false;
            if(isNext){
               // After a next move the counter is already one higher, so the old car is at
               // counter-2. Going from 2 to 3 hides grageCarsArray[1].
               grageCarsArray[carsButtonCounter-2].transform.localPosition=new Vector3(-29.47121f,-11.43495f,-79.96838f);
               grageCarsArray[carsButtonCounter-2].SetActive(false);
               PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
            }else{
               // After a previous move the old car is one index above the new one. Going from 3 to
               // 2 hides grageCarsArray[2].
               grageCarsArray[carsButtonCounter].transform.localPosition=new Vector3(-29.47121f,-11.43495f,-79.96838f);
               grageCarsArray[carsButtonCounter].SetActive(false);
               PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
            }
        }
	}
	
	public virtual void OnGUI (){
		// The layout below is set for 1024x768 and scaled to the real screen. On 1920x1080, x
		// scales by 1.875 and y by about 1.406.
		this.scale.x = Screen.width / this.originalWidth;
        this.scale.y = Screen.height / this.originalHeight;
        this.scale.z = 1f;
        Matrix4x4 backupMat = GUI.matrix;
        print("data store ="+PlayerPrefs.GetInt("LockedLevel1"));
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
        GUI.skin = this.skin;
        GUI.skin.button.fontSize = 30;
		// The race button shows only when the key "LockedLevel" plus the car number holds 1, for
		// example LockedLevel3 for the third car.
		if(PlayerPrefs.GetInt("LockedLevel" + carsButtonCounter) == 1){
            if(GUI.Button(new Rect(700,610, 250,96), string.Empty,raceButtonStyle)){
                PlayerPrefs.SetInt("bannerHide",1);
                PlayerPrefs.SetInt("complete",1);
                PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
                // freezeCar is static, so it is cleared before the scene load to keep it from
                // carrying over.
                GarageCar_Script.freezeCar = false;
                Application.LoadLevel("levelScene");
            }
        }
        // The Escape key does the same as the back button.
        if(GUI.Button(new Rect(0,600, 100,150), string.Empty,backButtonStyle) || Input.GetKeyDown(KeyCode.Escape)){
            GarageCar_Script.freezeCar = false;
            Application.LoadLevel("mainMenuScene");
        }
        if(carsButtonCounter<6){
            // GUI.Button is called first, so the button is still drawn while moves are blocked. A
            // click counts only once isNotDisableFunction is true.
            if(GUI.Button(new Rect(920,320, 74,108), string.Empty,nextButtonStyle) && carsButtonCounter<6 && isNotDisableFunction){
                switch(carsButtonCounter){
                    case 1:
                      GarageCar_Script.freezeCar = false;
                      GarageTarget2Controller_Script1.setTriggerOFF=false;
                      // As a trigger, targetArray[0] no longer blocks anything physically, until
                      // Update makes it solid again.
                      targetArray[0].collider.isTrigger=true;
                      // Because the counter is 1-based, index carsButtonCounter is the next car.
                      // From car 2 this shows grageCarsArray[2].
                      grageCarsArray[carsButtonCounter].SetActive(true);
                      isNext = true;
                      // This blocks the buttons again until the next target collision, so a second
                      // click cannot start another move while this one is under way.
                      isNotDisableFunction = false;
                      carsButtonCounter ++;
                      break;
                    case 2:
                      GarageCar_Script.freezeCar = false;
                      GarageTarget2Controller_Script1.setTriggerOFF=false;
                      targetArray[0].collider.isTrigger=true;
                      grageCarsArray[carsButtonCounter].SetActive(true);
                      isNext = true;
                      isNotDisableFunction = false;
                      carsButtonCounter ++;
                      break;
                    case 3:
                      GarageCar_Script.freezeCar = false;
                      GarageTarget2Controller_Script1.setTriggerOFF=false;
                      targetArray[0].collider.isTrigger=true;
                      grageCarsArray[carsButtonCounter].SetActive(true);
                      isNext = true;
                      isNotDisableFunction = false;
                      carsButtonCounter ++;      
                      break;
                    case 4:
                      GarageCar_Script.freezeCar = false;
                      GarageTarget2Controller_Script1.setTriggerOFF=false;
                      targetArray[0].collider.isTrigger=true;
                      grageCarsArray[carsButtonCounter].SetActive(true);
                      isNext = true;
                      isNotDisableFunction = false;
                      carsButtonCounter ++;
                      break;
                    case 5:
                      GarageCar_Script.freezeCar = false;
                      GarageTarget2Controller_Script1.setTriggerOFF=false;
                      targetArray[0].collider.isTrigger=true;
                      grageCarsArray[carsButtonCounter].SetActive(true);
                      isNext = true;
                      isNotDisableFunction = false;
                      carsButtonCounter ++;
                      break;
                    case 6:
                      GarageCar_Script.freezeCar = false;
                      GarageTarget2Controller_Script1.setTriggerOFF=false;
                      targetArray[0].collider.isTrigger=true;
                      grageCarsArray[carsButtonCounter].SetActive(true);
                      isNext = true;
                      isNotDisableFunction = false;
                      carsButtonCounter ++;
                      break;
                }
            }
         }
        if(carsButtonCounter>1){
            // This does the same as the next button, in the other direction, with isNext set to
            // false.
            if(GUI.Button(new Rect(30,320, 74,108), string.Empty,previousButtonStyle) && carsButtonCounter>1 && isNotDisableFunction){
                switch(carsButtonCounter){
                    case 2:
                      GarageCar_Script.freezeCar = false;
                      GarageTarget2Controller_Script1.setTriggerOFF=false;
                      targetArray[0].collider.isTrigger=true;
                      // Index counter-2 is the previous car. From car 3 this shows
                      // grageCarsArray[1].
                      grageCarsArray[carsButtonCounter-2].SetActive(true);
                      isNext = false;
                      isNotDisableFunction = false;
                      carsButtonCounter -= 1;
                      break;
                    case 3:
                      GarageCar_Script.freezeCar = false;
                      GarageTarget2Controller_Script1.setTriggerOFF=false;
                      targetArray[0].collider.isTrigger=true;
                      grageCarsArray[carsButtonCounter-2].SetActive(true);
                      isNext = false;
                      isNotDisableFunction = false;
                      carsButtonCounter -= 1;
                      break;
                    case 4:
                      GarageCar_Script.freezeCar = false;
                      GarageTarget2Controller_Script1.setTriggerOFF=false;
                      targetArray[0].collider.isTrigger=true;
                      grageCarsArray[carsButtonCounter-2].SetActive(true);
                      isNext = false;
                      isNotDisableFunction = false;
                      carsButtonCounter -= 1; 
                      break;
                    case 5:
                      GarageCar_Script.freezeCar = false;
                      GarageTarget2Controller_Script1.setTriggerOFF=false;
                      targetArray[0].collider.isTrigger=true;
                      grageCarsArray[carsButtonCounter-2].SetActive(true);
                      isNext = false;
                      isNotDisableFunction = false;
                      carsButtonCounter -= 1; 
                      break;
                    case 6:
                      GarageCar_Script.freezeCar = false;
                      GarageTarget2Controller_Script1.setTriggerOFF=false;
                      targetArray[0].collider.isTrigger=true;
                      grageCarsArray[carsButtonCounter-2].SetActive(true);
                      isNext = false;
                      isNotDisableFunction = false;
                      carsButtonCounter -= 1; 
                      break;
                }
            }
        }
        // Restoring the matrix stops the scaling from affecting GUI drawn later in the frame.
        GUI.matrix = backupMat;
	}
}
