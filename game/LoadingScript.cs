/*
 * Maps the level number stored under "LevelNumer" (1 to 4) to a gameplay scene name and loads that
 * scene asynchronously. The Start coroutine yields on the load operation until it finishes.
 */
using UnityEngine;
using System.Collections;

public class LoadingScript : MonoBehaviour
{
	string loadLevel;
	
	IEnumerator Start()
	{
		int level = PlayerPrefs.GetInt("LevelNumer");
		
		if(level == 1)
			loadLevel = "gamePlayScene 1";
		else if(level == 2)
			loadLevel = "gamePlayScene 2";
		else if(level == 3)
			loadLevel = "gamePlayScene 3";
		else if(level == 4)
			loadLevel = "gamePlayScene 4";
		
		AsyncOperation async = Application.LoadLevelAsync(loadLevel);
		
		yield return async;
	}
}
