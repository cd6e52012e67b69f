/*
 * Start loads saved data through a new DataHandler; CheckLanguage freezes time and opens
 * LanguageWindow when no language is set, and InitializeLanguage calls
 * LanguageManager.SetLanguage.
 */
using UnityEngine;

public class GameSplashScreen : MonoBehaviour {

    public GameObject LanguageWindow;

    void Start()
    {
        DataHandler handler = new DataHandler();
        handler.LoadData();
    }

    public void CheckLanguage()
    {
        if (LanguageManager.CurrentLanguage == LanguageManager.SupportedLanguages.None)
        {
            Time.timeScale = 0;
            LanguageWindow.SetActive(true);
        }
    }
    
    public void InitializeLanguage()
    {
        LanguageManager.SetLanguage();
    }
}
