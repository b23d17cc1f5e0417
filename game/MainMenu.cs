/*
 * Runs the main menu: audio starts on wake, AdsManager and startapp calls run on start, and
 * buttons load scenes, open store pages, quit, or switch among the main, settings and exit panels.
 * Escape toggles between the main panel and those overlays.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public GameObject SettingsPanel;
    public GameObject ExitPanel;
    public GameObject soundOn;
    public GameObject soundOff;
    public GameObject MainMenuPanel;

    private AudioSource audioSource;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
        audioSource.Play();
    }

    void Start()
    {
        AdsManager.ShowAdmobInterstitial();
        AdsManager.ShowBanner();
        startapp.bannertop();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // With neither overlay open, Escape shows the exit panel; with either one open, any
            // Escape closes both, restores the main panel and calls bannertop again.
            if (!ExitPanel.activeSelf && !SettingsPanel.activeSelf)
            {
                ExitPanel.SetActive(true);
                MainMenuPanel.SetActive(false);
                // Writes 1 under the PlayerPrefs key "unity" whenever Escape opens the exit panel.
                PlayerPrefs.SetInt("unity", 1);
                startapp.hidebannertop();
            }
            else if (ExitPanel.activeSelf || SettingsPanel.activeSelf)
            {
                ExitPanel.SetActive(false);
                SettingsPanel.SetActive(false);
                MainMenuPanel.SetActive(true);
                startapp.bannertop();
            }
        }
    }

    public void playBtn()
    {
        // Both hide methods run before carGarageScene is loaded.
        AdsManager.HideBanner();
        startapp.hidebannertop();
        Application.LoadLevel("carGarageScene");
    }

    public void SettingBtn()
    {
        AdsManager.ShowAdmobInterstitial();
        AdsManager.ShowBanner();
        Application.LoadLevel("settingsSoundMenu");
    }

    public void MoreBtn()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }

    public void TryBtn()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.zalrabex.bikeattack.deathracer");
    }

    public void BackBtn()
    {
        SettingsPanel.SetActive(false);
        MainMenuPanel.SetActive(true);
        ExitPanel.SetActive(false);
    }

    public void YesBtn()
    {
        Application.Quit();
    }

    public void NoBtn()
    {
        MainMenuPanel.SetActive(true);
        ExitPanel.SetActive(false);
    }

    public void SoundOn()
    {
        // Hides soundOn, shows soundOff and pauses the audio; SoundOff below reverses all three.
        soundOn.SetActive(false);
        soundOff.SetActive(true);
        audioSource.Pause();
    }

    public void SoundOff()
    {
        soundOn.SetActive(true);
        soundOff.SetActive(false);
        audioSource.Play();
    }
}
