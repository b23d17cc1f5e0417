/*
 * Plays the attached audio on wake and toggles it with two handlers that swap the soundOn and
 * soundOff objects.
 */
using UnityEngine;

public class SettingPanel : MonoBehaviour
{
    public GameObject musicOn;
    public GameObject musicOff;
    public GameObject soundOn;
    public GameObject soundOff;
    public AudioSource audioSource;

    void Awake()
    {
        // Any AudioSource assigned in the Inspector is replaced here by the one on this object.
        audioSource = GetComponent<AudioSource>();
        audioSource.Play();
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public void SoundOn()
    {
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
