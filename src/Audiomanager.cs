using UnityEngine;

/// <summary>
/// On the main camera of the menu and of each level.
/// </summary>
public class Audiomanager : MonoBehaviour
{
    public AudioSource Music;

    void Start()
    {
        // Applies the saved settings.
        UpdateAudioStatus();
    }

    public void UpdateAudioStatus()
    {
        foreach (AudioSource source in FindObjectsOfType(typeof(AudioSource)))
        {
            source.mute = !gameManager.GameSound;
        }
        Music.mute = !gameManager.GameMusic;
    }

    public void PauseAllAudio(bool pause)
    {
        foreach (AudioSource source in FindObjectsOfType(typeof(AudioSource)))
        {
            if (pause)
                source.Pause();
            else
                source.UnPause();
        }
    }
}
