/*
 * Sets a static flag on any collision, and GarageController_Script checks it every frame.
 */
using UnityEngine;
using System;

[Serializable]
public class GarageTarget2Controller_Script1 : MonoBehaviour {
	[NonSerializedAttribute]
	public static bool setTriggerOFF = false;
	
	public virtual void OnCollisionEnter ( Collision other   ){
        setTriggerOFF = true;
    }
}
