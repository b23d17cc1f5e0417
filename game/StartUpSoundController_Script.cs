using UnityEngine;

/// <summary>
/// Menu music and button sound, kept across scenes. Each volume is its settings bar's width / 100.
/// </summary>
public class StartUpSoundController_Script : MonoBehaviour
{
	public AudioSource menuBGMusic;
	public AudioSource buttonSound;

	void Awake ()
	{
		DontDestroyOnLoad(gameObject);
	}

	void Start ()
	{
		// Unsaved bars are 10 wide for music and 100 for effects, as in the settings screen.
		if(PlayerPrefs.HasKey("progressBarWidth_Sound"))
			menuBGMusic.volume = PlayerPrefs.GetInt("progressBarWidth_Sound") / 100f;
		else
			menuBGMusic.volume = 0.1f;

		if(PlayerPrefs.HasKey("progressBarWidth_FX"))
			buttonSound.volume = PlayerPrefs.GetInt("progressBarWidth_FX") / 100f;
		else
			buttonSound.volume = 1f;

		menuBGMusic.Play();
	}

	public void playButtonSound ()
	{
		buttonSound.Play();
	}

	public void setMenuBGMusic ()
	{
		menuBGMusic.Play();
	}

	// An AudioSource keeps its volume within 0..1, so these stop where the bars stop.
	public void soundVolumeInc ()
	{
		menuBGMusic.volume += 0.1f;
	}

	public void soundVolumeDec ()
	{
		menuBGMusic.volume -= 0.1f;
	}

	public void FXVolumeInc ()
	{
		buttonSound.volume += 0.1f;
	}

	public void FXVolumeDec ()
	{
		buttonSound.volume -= 0.1f;
	}
}
