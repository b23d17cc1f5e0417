using UnityEngine;

/// <summary>
/// A checkpoint trigger. Checkpoints are numbered from 1 in SortingGO_Script.SortArray's order, the
/// order carsController_Script indexes, and each car must pass them in turn; passing 1 after the last
/// completes a lap.
/// </summary>
public class CheckPoint_Script : MonoBehaviour
{
	public GameObject gameOverScreen;

	int checkPointNumber;
	int lastCheckPoint;

	void Start ()
	{
		GameObject[] checkPoints = SortingGO_Script.SortArray(GameObject.FindGameObjectsWithTag("checkPoints"));
		checkPointNumber = System.Array.IndexOf(checkPoints, gameObject) + 1;
		lastCheckPoint = checkPoints.Length;
	}

	void OnTriggerEnter (Collider other)
	{
		// The race is two laps, as the HUD shows. At the player's second lap every car gets its time
		// and the results show.
		if(other.tag == "Player" && passCheckPoint(ref carsController_Script.player_checkPoint, ref carsController_Script.player_lapCount))
		{
			Timer_Script.player_Timer = Timer_Script.timer;
			Timer_Script.assignTimersToEachCar();
			Timer_Script.setPositionsAccordingToTime();
			gameOverScreen.SetActive(true);
		}
		if(other.name == "Enemy_AICar01" && passCheckPoint(ref carsController_Script.enemy1_checkPoint, ref carsController_Script.enemy1_lapCount))
			Timer_Script.enemy1_Timer = Timer_Script.timer;
		if(other.name == "Enemy_AICar02" && passCheckPoint(ref carsController_Script.enemy2_checkPoint, ref carsController_Script.enemy2_lapCount))
			Timer_Script.enemy2_Timer = Timer_Script.timer;
		if(other.name == "Enemy_AICar03" && passCheckPoint(ref carsController_Script.enemy3_checkPoint, ref carsController_Script.enemy3_lapCount))
			Timer_Script.enemy3_Timer = Timer_Script.timer;
		if(other.name == "Enemy_AICar04" && passCheckPoint(ref carsController_Script.enemy4_checkPoint, ref carsController_Script.enemy4_lapCount))
			Timer_Script.enemy4_Timer = Timer_Script.timer;
		if(other.name == "Enemy_AICar05" && passCheckPoint(ref carsController_Script.enemy5_checkPoint, ref carsController_Script.enemy5_lapCount))
			Timer_Script.enemy5_Timer = Timer_Script.timer;
	}

	/// <summary>
	/// Moves the car on when this is its next checkpoint; a skipped or passed one changes nothing.
	/// Returns true when this pass ends the car's second lap.
	/// </summary>
	bool passCheckPoint (ref int checkPoint, ref int lapCount)
	{
		if(checkPointNumber == checkPoint + 1)
		{
			checkPoint = checkPointNumber;
		}
		else if(checkPointNumber == 1 && checkPoint == lastCheckPoint)
		{
			lapCount++;
			checkPoint = 1;
			return lapCount == 2;
		}
		return false;
	}
}
