/*
 * Drives the game from a console. The optional first argument sets the save folder, the scene
 * builders are hooked to scene loads, and the splash scene is loaded and allowed to settle. Each
 * input line is then split into a verb and an optional argument. Command finds the live menu,
 * level UI or other behaviour the verb needs and calls it, or holds a key or waits through Host,
 * and Settle then runs frames until any scene load is over. An accepted command prints Screen, and
 * a rejected one prints Usage.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part. It loads the splash scene, runs frames of 1/60 s and turns each
/// typed command into the key, tap or button a person would use, then prints what the screen shows.
/// </summary>
public static class Program
{
    /// <summary>
    /// Printed when Command returns false, which happens for an unknown verb and also when the
    /// verb's guard fails in the current scene. Bracketed frame counts default to 60.
    /// </summary>
    const string Usage = "commands: lang NAME | next | prev | level N | music | sounds | zoombar | achievements | rate later|never|now | buy ITEM | redeem CODE | background | left [frames] | right [frames] | action | undo | pause | resume | home | reset | wait [frames] | quit";

    public static void Main(string[] args)
    {
        if (args.Length > 0) Application.persistentDataPath = args[0];
        // Scene objects are created only in the sceneLoaded handler, so the handler must be hooked
        // before the first LoadScene, or Splash would load empty.
        Scenes.Register();
        SceneManager.LoadScene("Splash");
        Settle();
        Console.WriteLine(Screen());
        string line;
        // The quit command ends the loop through Application.isQuitting, and so does the end of
        // input, when ReadLine returns null.
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            // The line is split at the first space into at most two words, so "redeem A B" passes
            // "A B" as a single argument.
            Console.WriteLine(Command(line.Trim().Split(' ', 2)) ? Screen() : Usage);
        }
    }

    /// <summary>Runs half a second of frames, on until no load is under way, and half a second more once one ended, so the new scene has started.</summary>
    public static void Settle()
    {
        // The first half second lets a load started by the command take effect before the scene
        // name is checked.
        Host.Run(0.5f);
        int i = 0;
        // Frames run one at a time while a transit scene is active, up to 600 frames (10 s at 60
        // frames per second), so a load that never finishes can't hold the loop forever.
        for (; i < 600 && (SceneManager.GetActiveScene().name == "Loading" || SceneManager.GetActiveScene().name == "Story_Begining"); i++)
            Host.Frame();
        // A count above zero means a load was under way, so the extra half second lets the arrived
        // scene's objects start and run.
        if (i > 0) Host.Run(0.5f);
    }

    /// <summary>
    /// Returns null when no such component exists, which makes the case guards below fail and the
    /// command return false.
    /// </summary>
    static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    /// <summary>Carries out one command; false when it is unknown or doesn't fit the scene.</summary>
    public static bool Command(string[] words)
    {
        string arg = words.Length > 1 ? words[1] : null;
        // The frame count is the argument when it is a positive integer, or 60 otherwise. For
        // example, "left 30" holds for 30 frames, while "left 0" or "left abc" holds for 60.
        int frames = int.TryParse(arg, out int n) && n > 0 ? n : 60;
        // As Scenes builds things, a LevelManager exists only in the Main scene, so menu is null
        // everywhere else.
        var menu = Find<LevelManager>();
        // The level's UI object is inactive once the level is won or lost; its buttons stay on screen.
        var level = (LevelUI)UnityEngine.Object.FindObjectsOfType(typeof(LevelUI), true).FirstOrDefault();
        // When a case's when-guard fails, matching goes on to the later labels and ends at
        // default, which returns false.
        switch (words[0])
        {
            case "lang" when arg != null && Find<LanguageManager>() is LanguageManager languages:
                languages.SetLanguage(arg);
                // The check after SetLanguage compares names exactly, so an unknown or differently
                // cased name is rejected.
                if (LanguageManager.CurrentLanguage.ToString() != arg) return false;
                // On the splash screen, a chosen language also closes the language window and
                // resumes. In other scenes, the labels are only refreshed.
                if (Find<GameSplashScreen>() is GameSplashScreen splash)
                {
                    splash.InitializeLanguage();
                    splash.LanguageWindow.SetActive(false);
                    languages.Resume();
                }
                else languages.Refresh();
                break;
            case "next" when menu != null: menu.NextPage(); break;
            case "prev" when menu != null: menu.PreviousPage(); break;
            case "level" when menu != null:
                // FindObjectsOfType without the inactive flag finds only shown buttons. Only
                // unlocked buttons carry LevelButtonBehaviour, so just the unlocked levels on the
                // current page match.
                var button = UnityEngine.Object.FindObjectsOfType(typeof(LevelButtonBehaviour)).Cast<LevelButtonBehaviour>()
                    .FirstOrDefault(b => b.LevelToLoad.ToString() == arg);
                if (button == null) return false;
                // Invoking onClick runs the same listeners that a tap would.
                button.GetComponent<Button>().onClick.Invoke();
                break;
            // Changing isOn fires onValueChanged, which Scenes wires to the matching OptionsUI
            // method.
            case "music" when Find<OptionsUI>() is OptionsUI o: o.Music.isOn = !o.Music.isOn; break;
            case "sounds" when Find<OptionsUI>() is OptionsUI o: o.Sounds.isOn = !o.Sounds.isOn; break;
            case "zoombar" when Find<OptionsUI>() is OptionsUI o: o.ZoomBar.isOn = !o.ZoomBar.isOn; break;
            case "achievements" when menu != null: menu.ShowAchievements(); break;
            // The rate verbs count only while the rating window, the first child of RateUs, is
            // showing.
            case "rate" when Find<RateUsBehaviour>() is RateUsBehaviour rate && rate.transform.GetChild(0).gameObject.activeSelf:
                if (arg == "later") rate.Later();
                else if (arg == "never") rate.Never();
                else if (arg == "now") rate.RateNow();
                else return false;
                // The window is hidden after the answer, as it would close on screen.
                rate.transform.GetChild(0).gameObject.SetActive(false);
                break;
            case "buy" when arg != null && (menu != null || level != null):
                LevelManager.ExpressPurchase(arg);
                // After the purchase the menu is reloaded through the Loading scene.
                SceneLoader.LoadScene("Main");
                break;
            case "redeem" when arg != null && menu != null:
                // The store window is activated first, because the popup that shows the result
                // lives inside it.
                menu.store.gameObject.SetActive(true);
                menu.store.RedeemCode(arg);
                break;
            case "background":
                // The pause and unpause pair acts like leaving the app and coming back.
                Host.SendMessage("OnApplicationPause", true);
                Host.SendMessage("OnApplicationPause", false);
                break;
            case "left" when level != null: Hold(KeyCode.LeftArrow, frames); break;
            case "right" when level != null: Hold(KeyCode.RightArrow, frames); break;
            // Action and undo are accepted only when their buttons are shown or clickable, just as
            // a person could press them.
            case "action" when level != null && level.ActionButton.IsActive(): level.ActionPressed(); break;
            case "undo" when level != null && level.UndoUIButton.interactable: level.Undo(); break;
            case "pause" when level != null: level.Pause(); break;
            case "resume" when level != null: level.Resume(); break;
            case "home" when level != null: level.Home(); break;
            case "reset" when level != null: level.Reset(); break;
            case "wait": for (int i = 0; i < frames; i++) Host.Frame(); break;
            // Quit returns before Settle, and the main loop then stops on isQuitting.
            case "quit": Application.Quit(); return true;
            default: return false;
        }
        // Settle runs after every accepted command, so a load the command started has finished
        // before the screen is printed.
        Settle();
        return true;
    }

    /// <summary>
    /// Holds the key down across the given frames and then lets it go, as a held arrow key would.
    /// </summary>
    static void Hold(KeyCode key, int frames)
    {
        Host.Press(key);
        for (int i = 0; i < frames; i++) Host.Frame();
        Host.Release(key);
    }

    /// <summary>What the screen shows: the scene, the labels, the open windows and the robot.</summary>
    public static string Screen()
    {
        var shown = Host.Objects.Where(g => g.activeInHierarchy).ToList();
        // A label's text comes from a UI Text or else a TextMesh. Empty labels are dropped, and
        // newlines become spaces so that each label stays on one line.
        string labels = string.Join("  ", shown.Select(g => (g.name, text: g.GetComponent<Text>()?.text ?? g.GetComponent<TextMesh>()?.text))
            .Where(l => !string.IsNullOrEmpty(l.text)).Select(l => l.name + ": " + l.text.Replace("\n", " ")));
        // Windows are found by the "Window" name suffix. LevelUIWindow is left out because it is
        // the level's always-present HUD.
        string windows = string.Join(", ", shown.Where(g => g.name.EndsWith("Window") && g.name != "LevelUIWindow").Select(g => g.name));
        string text = $"[{SceneManager.GetActiveScene().name}] {labels}";
        if (windows.Length > 0) text += "\n  windows: " + windows;
        // The robot is found through the "Player" tag that Level gives it.
        if (GameObject.FindGameObjectWithTag("Player") is GameObject robot) text += "\n  robot at " + robot.transform.position;
        return text;
    }
}
