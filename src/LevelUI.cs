/*
 * Drives the in-level HUD from the shared static gameManager and InputManager state: each frame it
 * refreshes the box and star counters, sets gameManager.LevelCleared when every counted box is
 * attached, and swaps to the win or lose window when either flag is raised. The on-screen buttons
 * never move the player directly; they write short pulses into InputManager (an action press
 * released after 0.02 s, a vertical axis reset after 0.1 s) for gameplay scripts to read. Portals
 * and elevators call ShowActionButtonUI and ShowElevatorUI to decide which control is visible,
 * with the action button taking precedence. Pause and Resume mirror each other over blur, audio,
 * animator triggers and Time.timeScale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

public class LevelUI : MonoBehaviour
{
    public Text Boxes;
    public Text Energy, Stars, LevelNumber;
    public GameObject MobileControls;
    public GameObject UpDownHolder;
    public GameObject LevelUIWindow;

    /// <summary>
    /// Counted once in Start from every BoxBehaviour in the scene; SetTotalBoxes can replace that
    /// count afterwards.
    /// </summary>
    private int TotalBoxes;

    //Buttons
    public Button UpButton, DownButton, ActionButton,UndoUIButton;

    public Image ActionButtonIconImage;
    public Sprite[] ActionButtonIcons;

    public GameObject WinWindow, LoseWindow;
    
    public Scrollbar ZoomBar;
    public GameObject EnergyContUI;

    public Image EnergyIcon;
    public Sprite[] EnergyStatus;

    private SnapShotManager snapShotManager;

    /// <summary>
    /// InputManager is reset on both enable and disable so no pressed state survives the HUD being
    /// toggled; the zoom bar's listener is added here, not in Start.
    /// </summary>
    private void OnEnable()
    {
        InputManager.Reset();
        ZoomBar.onValueChanged.AddListener(delegate { CameraZoom(); });
    }

    private void OnDisable()
    {
        InputManager.Reset();
    }

    void Start()
    {
        if (gameManager.FullGame)
            EnergyContUI.SetActive(false);
        ShowActionButtonUI(false,0);
        ShowElevatorUI(false);
        TotalBoxes = FindObjectsOfType(typeof(BoxBehaviour)).Length;
        Energy.text = gameManager.Energy.ToString() + "/" + gameManager.MaxEnergy.ToString();
        // The energy ratio picks a sprite: with 5 of 10 energy and 5 sprites, 0.5 * 4 = 2 gives
        // sprite 2. The clamp keeps the index in range when energy is above the maximum.
        int index = Mathf.Clamp(Mathf.RoundToInt(((float)gameManager.Energy / gameManager.MaxEnergy) * (EnergyStatus.Length - 1)), 0, EnergyStatus.Length - 1);
        EnergyIcon.sprite = EnergyStatus[index];
        UpdateZoomBarStatus();
        snapShotManager = FindObjectOfType<SnapShotManager>();
        if(LevelManager.currentLevel != null)
            LevelNumber.text = LanguageManager.FixArabic(LanguageManager.GetStringValue("Level") + " " + LevelManager.currentLevel.GetLevelNumber().ToString());
    }

    /// <summary>
    /// The up/down holder changes only while the action button is hidden, so an active action
    /// prompt cannot be covered by elevator controls.
    /// </summary>
    public void ShowElevatorUI(bool set)
    {
        if(!ActionButton.gameObject.activeSelf)
            UpDownHolder.SetActive(set);
    }

    public void ShowActionButtonUI(bool set,int index)
    {
        if (set)
        {
            UpDownHolder.SetActive(false);
            // The icon changes only while the button is still hidden, so the first caller's icon
            // stays until the button is hidden again.
            if(!ActionButton.IsActive())
                ActionButtonIconImage.sprite = ActionButtonIcons[index];
        }
        ActionButton.gameObject.SetActive(set);
    }

    public void ElevatorUpButtonInteractable(bool set)
    {
        UpButton.interactable = set;
    }

    public void ElevatorDownButtonInteractable(bool set)
    {
        DownButton.interactable = set;
    }

    void Update()
    {
        Boxes.text = gameManager.AttachedBoxes + "/" + TotalBoxes;
        Stars.text = gameManager.CollectedStars + "/3";
        // Recomputed every frame, so LevelCleared drops back to false if a box is detached again,
        // for example by an undo.
        if (TotalBoxes == gameManager.AttachedBoxes)
            gameManager.LevelCleared = true;
        else
            gameManager.LevelCleared = false;

        if (gameManager.Win)
        {
            WinWindow.SetActive(true);
            // Deactivating this object stops its own Update, so the win or lose branch runs only
            // once.
            gameObject.SetActive(false);
            MobileControls.SetActive(false);
        }
        if (gameManager.Lose)
        {
            LoseWindow.SetActive(true);
            gameObject.SetActive(false);
            MobileControls.SetActive(false);
            SetTimeScale(0);
        }

        UpdateZoomBarStatus();
        // Assigning the value fires onValueChanged when it differs, which runs CameraZoom and
        // writes the same z back to InputManager.
        ZoomBar.value = InputManager.GetCameraPos().z;
        UndoUIButton.interactable = snapShotManager.UndoEnabled;
    }

    public void SetTotalBoxes(int boxes)
    {
        TotalBoxes = boxes;
    }

    public void TriggerUI(string value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            MobileControls.GetComponent<Animator>().SetTrigger(value); LevelUIWindow.GetComponent<Animator>().SetTrigger(value);
        }
        else
        {
            MobileControls.GetComponent<Animator>().SetBool(value, false); LevelUIWindow.GetComponent<Animator>().SetBool(value, false);
        }
    }

    public void Pause()
    {
        CameraBlur(true);
        PauseAudio(true);
        TriggerUI("Hide");
        SetTimeScale(0F);
    }

    public void Undo()
    {
        snapShotManager.Undo();
    }

    public void Resume()
    {
        // Restores the state that Pause changed and re-enables mobile controls, subject to the
        // global mobile-controls setting.
        TriggerUI("Show"); CameraBlur(false); PauseAudio(false); SetTimeScale(1F); LevelUIWindow.SetActive(true);
        EnableMobileControls(true);
    }

    public void UpdateZoomBarStatus()
    {
        ZoomBar.gameObject.SetActive(gameManager.ZoomBar);
    }

    public void Home()
    {
        SetTimeScale(1);
        SceneLoader.LoadScene("Main");
    }

    public void SetTimeScale(float value)
    {
        Time.timeScale = value;
    }

    public void CameraBlur(bool trigger)
    {
        Camera.main.GetComponent<BlurOptimized>().enabled = trigger;
    }

    public void PauseAudio(bool trigger)
    {
        Camera.main.GetComponent<Audiomanager>().PauseAllAudio(trigger);
    }

    public void Reset()
    {
        SetTimeScale(1);
        SceneLoader.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Action()
    {}

    public void ActionPressed()
    {
        InputManager.SetActionButtonDown();
        // The press lasts 0.02 s before ActionReleased clears it and hides the button, so each tap
        // gives a single short action.
        StartCoroutine(ReleaseFireButton());
    }

    public void CameraZoom()
    {
        Camera.main.GetComponent<CameraMove>().ZoomCamera(ZoomBar.value);
        InputManager.SetCameraPos(new Vector3(0, 0, ZoomBar.value));
    }

    public void ActionReleased()
    {
        InputManager.SetActionButtonUp();
        ShowActionButtonUI(false,0);
    }

    public void Up()
    {
        InputManager.SetVerticalAxis(1);

        // The axis is held at 1 for 0.1 s and then reset to 0 by SetAxisToDefault; Down does the
        // same with -1.
        StartCoroutine(SetAxisToDefault());
    }

    public void Down()
    {
        InputManager.SetVerticalAxis(-1);

        StartCoroutine(SetAxisToDefault());
    }

    private void EnableMobileControls(bool set)
    {
        // The global gameManager setting overrides the request, so controls stay hidden when
        // mobile controls are disabled.
        if (!gameManager.EnableMobileControls)
        {
            MobileControls.SetActive(false);
            return;
        }
        MobileControls.SetActive(set);
    }

    private IEnumerator SetAxisToDefault()
    {
        yield return new WaitForSeconds(0.1f);
        InputManager.SetVerticalAxis(0);
    }

    private IEnumerator ReleaseFireButton()
    {
        yield return new WaitForSeconds(0.02f);
        ActionReleased();
    }
}
