/*
 * Shows or removes the rating prompt from gameManager.ShowRateWindow: Never destroys the object,
 * while Default reveals its first child once the current level is past the threshold. Its buttons
 * update that status and threshold.
 */
using UnityEngine;
public class RateUsBehaviour : MonoBehaviour
{
	private void Start()
	{
        switch (gameManager.ShowRateWindow)
        {
            case gameManager.RateWindowStatus.Never:
                Destroy(gameObject);
                break;
            case gameManager.RateWindowStatus.Default:
                // With a threshold of 5, the prompt first appears at level 6.
                if (LevelManager.currentLevel.GetLevelNumber() > gameManager.ShowRatingWindowAtLevel)
                {
                    transform.GetChild(0).gameObject.SetActive(true);
                }
                break;
        }
	}

	public void Never()
	{
        gameManager.ShowRateWindow = gameManager.RateWindowStatus.Never;
	}

	public void Later()
	{
        gameManager.ShowRateWindow = gameManager.RateWindowStatus.Default;
        // Each postponement raises the threshold by 8, for example from 10 to 18.
        gameManager.ShowRatingWindowAtLevel += 8;
	}

	public void RateNow()
	{
		OpenURL("market://details?id=com.example.boxgame");
		Never();
	}

	private void OpenURL(string URL)
	{
        Application.OpenURL(URL);
	}
}
