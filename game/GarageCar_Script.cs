/*
 * Drives a car through its two front WheelColliders with an automatic gearbox, and lets other
 * scripts halt it with the static freezeCar flag. Each Update works out engine RPM from wheel
 * speed and the current gear, lets ShiftGears pick a gear, and then applies torque scaled by the
 * static speedFactor.
 */
using UnityEngine;
using System;

[Serializable]
public class GarageCar_Script : MonoBehaviour{
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public float[] GearRatio;
	public int CurrentGear = 0;
	public float EngineTorque = 600.0f;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	[NonSerializedAttribute]
	public static float speedFactor;
	private float EngineRPM = 0.0f;
	private float originalWidth = 1024f;
    private float originalHeight = 768f;
    private Vector3 scale;
    public GUISkin skin;
	[NonSerializedAttribute]
	public static bool freezeCar = false;
	
	public virtual void Start (){
		this.rigidbody.centerOfMass = new Vector3(-0.013f,0f,0f);
	}
	
	public virtual void Update (){
		// Drag grows with speed. At 50 units per second it is 0.2.
		this.rigidbody.drag = this.rigidbody.velocity.magnitude / 250;
		EngineRPM = ((FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2) * GearRatio[CurrentGear];
		ShiftGears();
		// This uses the speedFactor from the previous frame, because the freeze check below runs
		// after it. Example: 600 / ratio 4 * 2.5 gives 375.
		FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * speedFactor;
		FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * speedFactor;
		if(freezeCar){
           speedFactor=0;
            this.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
        }else{
          speedFactor=2.5f;
            this.rigidbody.constraints = RigidbodyConstraints.None;  
        }
	}
	
	public virtual void ShiftGears (){
		int CurrentGearInt;
		// If no ratio brings the left wheel under MaxEngineRPM, the gear stays as it is. Example:
		// wheel rpm 1000, ratios {4,3,2} and max 3000 pick index 2.
		if ( EngineRPM >= MaxEngineRPM ) {
			CurrentGearInt = CurrentGear;
			for (var i = 0; i < GearRatio.Length; i++) {
				if ( FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM ) {
					CurrentGearInt = i;
					break;
				}
			}
			
			CurrentGear = CurrentGearInt;
		}
		
		if ( EngineRPM <= MinEngineRPM ) {
			CurrentGearInt = CurrentGear;
			for ( var j = GearRatio.Length-1; j >= 0; j-- ) {
				if ( FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM ) {
					CurrentGearInt = j;
					break; 
				}
			}
			
			CurrentGear = CurrentGearInt;
		}
	}
}
