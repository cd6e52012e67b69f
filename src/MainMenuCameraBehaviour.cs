/*
 * Loads the default scene through SceneLoader when invoked, for example from an animation event or
 * button.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuCameraBehaviour : MonoBehaviour
{
    public void LoadLevel()
    {
        SceneLoader.LoadScene();
    }
}
