/*
 * Shows the level intro panel. Start sets the ShowEnergy animator flag from gameManager.FullGame,
 * hides LevelUI, hides the Tutorial object's first grandchild, and fills in the level and energy
 * text. DisplayTutorial later shows that grandchild from zero scale, or resumes LevelUI when no
 * Tutorial object exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntroLevelUI : MonoBehaviour {
    public Text IntroUILevel;
    public Text Energy;
    GameObject tutorial;
    public LevelUI LevelUI;
    

    void Start()
    {
        GetComponent<Animator>().SetBool("ShowEnergy", gameManager.FullGame);
        LevelUI.TriggerUI("Hide");
        tutorial = GameObject.Find("Tutorial");
        if (tutorial != null)
        {
            tutorial.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
        }
        
        if (LevelManager.currentLevel != null)
        {
            IntroUILevel.text = LanguageManager.FixArabic(LanguageManager.GetStringValue("Level") + " " + LevelManager.currentLevel.GetLevelNumber().ToString());
            // The "00" format pads to two digits, so an energy of 5 shows as 05.
            Energy.text = gameManager.Energy.ToString("00");
        }
    }

    public void DisplayTutorial()
    {
        if (tutorial != null)
        {
            tutorial.transform.GetChild(0).GetChild(0).localScale = Vector3.zero;
            tutorial.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            LevelUI.Resume();
        }
    }

    public void DestroyGameObject()
    {
        Destroy(gameObject);
    }
}
