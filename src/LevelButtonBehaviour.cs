/*
 * Turns a menu button into a level launcher. A click stores LevelToLoad minus one as the current
 * level (7 gives 6), plays the camera's Level animation, hides the button's whole root hierarchy
 * and sets the scene to load.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButtonBehaviour : MonoBehaviour {

    public int LevelToLoad;
	// Use this for initialization
	void Start () {
        Button btn = GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }
    void TaskOnClick()
    {
        LevelManager.SetCurrentLevel(LevelToLoad-1);
        Animator anim = Camera.main.GetComponent<Animator>();
        anim.SetBool("Level", true);
        transform.root.gameObject.SetActive(false);
        // Pads the scene name to three digits, so level 7 becomes "007" and level 12 becomes
        // "012".
        SceneLoader.SetSceneName(LevelToLoad.ToString("000"));
    }
}
