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
        // Sources that are still hidden, such as the level's data cluster, are muted too.
        foreach (AudioSource source in FindObjectsOfType(typeof(AudioSource), true))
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
