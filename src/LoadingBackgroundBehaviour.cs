/*
 * Builds the loading-screen picture of progress: it activates one LevelsData object for each
 * unlocked level until it reaches the first locked level. A static LastUnlockedLevel survives
 * scene loads, so when progress has moved on since the previous loading screen, the newly reached
 * entry starts transparent and is faded to white in FixedUpdate, beginning one second after Start.
 * Done becomes true once there is nothing to fade or the fade reaches white, and other scripts can
 * poll it.
 */
using UnityEngine;

public class LoadingBackgroundBehaviour : MonoBehaviour
{
    public GameObject[] LevelsData;
    /// <summary>
    /// Zero means no earlier loading screen has recorded progress, so the first run shows no fade.
    /// </summary>
    private static int LastUnlockedLevel = 0;
    private static int CurrentUnlockedLevel;
    private bool FadeLastUnlockedLevel;

    private float FadeSpeed;
    [HideInInspector]
    public bool Done;
    private bool StartFadeAnimation;

    private float AspectRatio;

    private void Start()
    {
        AspectRatio = (float)Screen.width / Screen.height;

        // Narrower screens get a larger orthographic size; a 4:3 screen gives 1.33, which is below
        // 1.6.
        if (AspectRatio < 1.6f)
        {
            Camera.main.orthographicSize = 6;
        }

        for (int i = 0; i < LevelManager.Levels.Count; i++)
        {
            if (LevelManager.Levels[i].GetLevelStatus() == false)
            {
                LevelsData[i].SetActive(true);
            }
            else
            {
                // i is the first locked level. The entry at i - 1 is hidden, and CurrentUnlockedLevel
                // is set to i - 2.
                if (i > 1)
                {
                    CurrentUnlockedLevel = i - 2;
                }
                LevelsData[i - 1].SetActive(false);
                break;
            }
        }
        if (CurrentUnlockedLevel != LastUnlockedLevel)
        {
            if (LastUnlockedLevel != 0)
            {
                LevelsData[CurrentUnlockedLevel].GetComponent<SpriteRenderer>().color = Color.clear;// Make it invisable at first
                FadeLastUnlockedLevel = true;
            }
            LastUnlockedLevel = CurrentUnlockedLevel;
        }
        else
        {
            Done = true;
        }
        // The one-second Invoke delays the fade, because FixedUpdate only advances it once
        // StartFadeAnimation is true.
        Invoke("FadeIn", 1);
    }

    private void FixedUpdate()
    {
        if (FadeLastUnlockedLevel)
        {
            if (LastUnlockedLevel != 0)
            {
                if (StartFadeAnimation)
                {
                    // FadeSpeed is the Lerp factor and grows by elapsed time, so the sprite
                    // reaches full white after about one second of fading.
                    FadeSpeed += Time.deltaTime;
                    LevelsData[LastUnlockedLevel].GetComponent<SpriteRenderer>().color = Color.Lerp(Color.clear, Color.white, FadeSpeed);
                    if (LevelsData[LastUnlockedLevel].GetComponent<SpriteRenderer>().color == Color.white)
                    {
                        Done = true;
                    }
                }
            }
        }
        else
        {
            Done = true;
        }
    }

    private void FadeIn()
    {
        StartFadeAnimation = true;
    }
}
