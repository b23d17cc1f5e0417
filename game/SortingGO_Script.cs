using UnityEngine;

public class SortingGO_Script : MonoBehaviour
{
	/// <summary>
	/// Orders the objects by name, so CheckPoint1 comes before CheckPoint2.
	/// </summary>
	public static GameObject[] SortArray(GameObject[] objects)
	{
		System.Array.Sort(objects, (a, b) => string.CompareOrdinal(a.name, b.name));
		return objects;
	}
}
