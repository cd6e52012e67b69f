/*
 * Exposes SceneLoader scene loads, default or named, as methods that UI events can call.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour
{
    void Start()
    {}

    void Update()
    {}

    public void LoadDefaultLevel()
    {
        SceneLoader.LoadScene();
    }

    public void LoadDefaultLevelWithName(string levelname)
    {
        SceneLoader.LoadScene(levelname);
    }
}
