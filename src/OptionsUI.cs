/*
 * Binds three toggles to global gameManager settings: OnEnable copies the stored values into the
 * toggles, and each toggle handler writes its state back. The audio handlers then ask the camera's
 * Audiomanager to apply the new state.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsUI : MonoBehaviour
{
    public Toggle Music, Sounds, ZoomBar;

    /// <summary>
    /// Reloaded on every enable, so the toggles reflect settings changed elsewhere since the panel
    /// was last shown.
    /// </summary>
    private void OnEnable()
    {
        Music.isOn = gameManager.GameMusic;
        Sounds.isOn = gameManager.GameSound;
        ZoomBar.isOn = gameManager.ZoomBar;
    }

    public void ToggleGameMusic()
    {
        if (Music.isOn)
        {
            gameManager.GameMusic = true;
        }
        else
        {
            gameManager.GameMusic = false;
        }
        Camera.main.GetComponent<Audiomanager>().UpdateAudioStatus();
    }

    public void ToggleGameSounds()
    {
        if (Sounds.isOn)
        {
            gameManager.GameSound = true;
        }
        else
        {
            gameManager.GameSound = false;
        }
        Camera.main.GetComponent<Audiomanager>().UpdateAudioStatus();
    }

    public void ToggleZoomBar()
    {
        if (ZoomBar.isOn)
        {
            gameManager.ZoomBar = true;
        }
        else
        {
            gameManager.ZoomBar = false;
        }
    }
}
