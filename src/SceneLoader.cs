using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Every load goes through the "Loading" scene. The SceneLoader there loads the kept scene once
/// the loading background is done.
/// </summary>
public class SceneLoader : MonoBehaviour
{
    private static string SceneName;

    private LoadingBackgroundBehaviour background;

    public static void SetSceneName(string name)
    {
        SceneName = name;
    }

    public static void LoadScene()
    {
        // A level always starts fresh, after a win, a loss, Home or Reset.
        gameManager.Win = false;
        gameManager.Lose = false;
        gameManager.LevelCleared = false;
        gameManager.AttachedBoxes = 0;
        gameManager.CollectedStars = 0;

        SceneManager.LoadScene("Loading");
    }

    public static void LoadScene(string name)
    {
        SetSceneName(name);
        LoadScene();
    }

    void Start()
    {
        background = FindObjectOfType<LoadingBackgroundBehaviour>();
    }

    void Update()
    {
        if (background.Done)
        {
            // Disabled so the scene is loaded only once.
            enabled = false;
            SceneManager.LoadScene(SceneName);
        }
    }
}
