/*
 * Freezes all garage cars and unblocks the garage arrow buttons on any collision.
 */
using UnityEngine;
using System;

[Serializable]
public class GarageTarget1Controller_Script : MonoBehaviour {

	public virtual void OnCollisionEnter ( Collision other   ){
		GarageCar_Script.freezeCar = true;
		GarageController_Script.isNotDisableFunction = true;
	}
}
