using UnityEngine;

/// <summary>
/// An AI car's script. carsController_Script hands it the player's car when the race starts.
/// </summary>
public class AI_Script : MonoBehaviour
{
	public GameObject playerCar;

	public void getPlayerCar(GameObject car)
	{
		playerCar = car;
	}
}
