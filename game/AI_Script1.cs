using UnityEngine;

// The AI script under the name that carsController_Script asks this car for.
public class AI_Script1 : AI_Script
{
}
