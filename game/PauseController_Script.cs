using UnityEngine;

public class PauseController_Script : MonoBehaviour
{
	// While true the race HUD hides rank and laps.
	public static bool paused;
}
