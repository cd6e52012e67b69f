/*
 * Creates each scene's objects in code when the engine reports the scene loaded, and wires the
 * game's behaviours together as an editor would. Register hooks Build to sceneLoaded, and Build
 * picks a builder by scene name, treating any all-digit name as a level. The helpers make plain,
 * UI and hidden objects, arrays of named sprites, and Timelines of condition and action steps. A
 * Timeline moves each scene's flow forward one step at a time, and WalkClip gives the robot's
 * Animator its root motion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Plays what an animation clip or a scene timeline would: each step's event, once its condition holds.
/// </summary>
public class Timeline : MonoBehaviour
{
    /// <summary>
    /// Each step pairs a condition with an action, and the steps run in the order they were queued.
    /// </summary>
    public readonly Queue<(Func<bool> when, Action then)> Steps = new Queue<(Func<bool>, Action)>();

    void Update()
    {
        // Only the head step is tested, so a step never runs before the ones ahead of it, and at
        // most one step runs per frame. For example, Splash's three steps need at least three
        // frames.
        if (Steps.Count > 0 && Steps.Peek().when())
            Steps.Dequeue().then();
    }
}

/// <summary>
/// The robot's walk clip: a root motion of its forward direction × "Forward" × the walking speed.
/// </summary>
public class WalkClip : MonoBehaviour
{
    /// <summary>
    /// Units per second at a Forward value of 1.
    /// </summary>
    public float Speed = 2;

    void Update()
    {
        Animator animator = GetComponent<Animator>();
        // For example, the robot faces (1,0,0); with Forward at 0.5 and a 1/60 s frame it moves 1
        // × 0.5 × 2 / 60 ≈ 0.0167 units along x.
        animator.deltaPosition = transform.forward * animator.GetFloat("Forward") * Speed * Time.deltaTime;
    }
}

/// <summary>
/// Stands in for the scene files: builds each scene's objects when the engine loads it.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Register should be called only once. Each call adds another handler, and every handler
    /// builds the scene's objects again.
    /// </summary>
    public static void Register() => SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);

    static void Build(string scene)
    {
        switch (scene)
        {
            case "Splash": Splash(); break;
            case "Loading": Loading(); break;
            case "Story_Begining": Story(); break;
            case "Main": MainMenu(); break;
            // An all-digit name such as "3" builds the level. Any other unknown name builds
            // nothing.
            default: if (scene.All(char.IsDigit)) Level(); break;
        }
    }

    /// <summary>
    /// SetParent is called with worldPositionStays false, so the new object keeps its default local
    /// transform under the parent. A null parent leaves it at the root.
    /// </summary>
    public static GameObject Make(string name, Transform parent = null, params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>
    /// The RectTransform is put first so UI objects get it before their other components are added.
    /// </summary>
    public static GameObject Ui(string name, Transform parent = null, params Type[] components) =>
        Make(name, parent, components.Prepend(typeof(RectTransform)).ToArray());

    static Text Label(string name, Transform parent, string text = "")
    {
        Text label = Ui(name, parent, typeof(Text)).GetComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// Returns the same object, so it can wrap a creation call inside an assignment.
    /// </summary>
    static GameObject Hidden(GameObject go) { go.SetActive(false); return go; }

    /// <summary>
    /// The sprites are named Sprite0, Sprite1 and so on, one per slot in arrays such as
    /// EnergyStatus.
    /// </summary>
    static Sprite[] Sprites(int count) => Enumerable.Range(0, count).Select(i => new Sprite { name = "Sprite" + i }).ToArray();

    /// <summary>
    /// Each call creates its own root Timeline object.
    /// </summary>
    static Timeline Play(params (Func<bool>, Action)[] steps)
    {
        Timeline timeline = Make("Timeline", null, typeof(Timeline)).GetComponent<Timeline>();
        foreach (var step in steps) timeline.Steps.Enqueue(step);
        return timeline;
    }

    static void Splash()
    {
        var splash = Make("SplashScreen", null, typeof(GameSplashScreen)).GetComponent<GameSplashScreen>();
        // The language window starts hidden and holds the Arabic title label.
        splash.LanguageWindow = Hidden(Ui("LanguageWindow"));
        Label("Arabic", splash.LanguageWindow.transform, new Arabic().Title).gameObject.AddComponent<ArabicText>();
        Make("LanguageManager", null, typeof(LanguageManager));
        var load = Make("LoadLevel", null, typeof(LoadLevel)).GetComponent<LoadLevel>();
        // The load step waits until Time.timeScale is above zero. If the language check pauses
        // time, the default level loads only after something resumes it.
        Play((() => true, splash.InitializeLanguage), (() => true, splash.CheckLanguage), (() => Time.timeScale > 0, load.LoadDefaultLevel));
    }

    static void Loading()
    {
        // The Loading scene needs a camera tagged MainCamera, and its SceneLoader waits on the
        // Background.
        Make("Main Camera", null, typeof(Camera)).tag = "MainCamera";
        Make("SceneLoader", null, typeof(SceneLoader));
        var background = Make("Background", null, typeof(LoadingBackgroundBehaviour)).GetComponent<LoadingBackgroundBehaviour>();
        // There is one hidden LevelData object per level, named from LevelData1 up to
        // gameManager.TotalLevels.
        background.LevelsData = Enumerable.Range(1, gameManager.TotalLevels)
            .Select(i => Hidden(Make("LevelData" + i, background.transform, typeof(SpriteRenderer)))).ToArray();
    }

    static void Story()
    {
        var services = Make("GameServices", null, typeof(GameServices)).GetComponent<GameServices>();
        var load = Make("LoadLevel", null, typeof(LoadLevel)).GetComponent<LoadLevel>();
        // The achievement is unlocked one frame, and the load into Main starts the next.
        Play((() => true, services.UnlockStoryBeginningAchievement), (() => true, () => load.LoadDefaultLevelWithName("Main")));
    }

    static GameObject LevelButton(string name, Transform parent, bool unlocked)
    {
        // Level buttons are hidden templates. Only the unlocked one gets LevelButtonBehaviour,
        // which Program's level command looks for.
        var button = Hidden(Ui(name, parent, typeof(Image), typeof(Button)));
        if (unlocked) button.AddComponent<LevelButtonBehaviour>();
        Label("Number", button.transform);
        // Each button gets three star images, Star1 to Star3.
        for (int i = 1; i <= 3; i++) Ui("Star" + i, button.transform, typeof(Image));
        return button;
    }

    public static PopupManager Popup(Transform parent)
    {
        var popup = Ui("Popup", parent, typeof(PopupManager)).GetComponent<PopupManager>();
        // The message window starts hidden and has an Animator.
        popup.Message = Hidden(Ui("MessageWindow", popup.transform, typeof(Animator)));
        popup.MessageText = Label("Message", popup.Message.transform);
        return popup;
    }

    static void MainMenu()
    {
        var camera = Make("Main Camera", null, typeof(Camera), typeof(Animator), typeof(MainMenuCameraBehaviour), typeof(AudioSource), typeof(Audiomanager));
        camera.tag = "MainCamera";
        // Music is assigned here, before Audiomanager's Start, which mutes it according to the
        // saved setting.
        camera.GetComponent<Audiomanager>().Music = camera.GetComponent<AudioSource>();

        var canvas = Ui("Canvas").transform;
        var menu = canvas.gameObject.AddComponent<LevelManager>();
        menu.MainMenu = Ui("MainMenu", canvas, typeof(Animator));
        // Each title's LanguageLoader key is the same word as its label's suffix.
        foreach (string key in new[] { "Levels", "Options", "Store" })
            Label("Title" + key, menu.MainMenu.transform).gameObject.AddComponent<LanguageLoader>().StringName = key;
        menu.LockedLevel = LevelButton("Locked", canvas, false);
        menu.UnLockedLevel = LevelButton("Unlocked", canvas, true);
        menu.LevelsPanel = Ui("LevelsPanel", canvas).transform;
        menu.PageNumbers = Label("PageNumbers", canvas);
        menu.Stars = Label("Stars", canvas);
        menu.EnergyCount = Ui("EnergyCount", canvas);
        menu.Energy = Label("Energy", menu.EnergyCount.transform);
        menu.EnergyTimerUI = Ui("EnergyTimer", canvas);
        menu.RechargeTimeUI = Label("RechargeTime", menu.EnergyTimerUI.transform);
        menu.EnergyIcon = Ui("EnergyIcon", canvas, typeof(Image)).GetComponent<Image>();
        menu.EnergyStatus = Sprites(5);
        menu.CollectedStar = new Sprite { name = "CollectedStar" };
        menu.AchievementsIcon = Ui("AchievementsIcon", canvas);
        menu.RewardsIcon = Ui("RewardsIcon", canvas);
        menu.StoreButton = Ui("StoreButton", canvas, typeof(Button));
        menu.OffersButton = Ui("OffersButton", canvas, typeof(Button));

        // The store window is created hidden at the root, and its popup is parented inside it.
        var storeWindow = Hidden(Ui("StoreWindow", null, typeof(Store)));
        menu.store = storeWindow.GetComponent<Store>();
        menu.store.popupManager = Popup(storeWindow.transform);

        var options = Ui("Options", null, typeof(OptionsUI)).GetComponent<OptionsUI>();
        options.Music = Ui("Music", options.transform, typeof(Toggle)).GetComponent<Toggle>();
        options.Sounds = Ui("Sounds", options.transform, typeof(Toggle)).GetComponent<Toggle>();
        options.ZoomBar = Ui("ZoomBar", options.transform, typeof(Toggle)).GetComponent<Toggle>();
        // The listeners ignore the new value, and each change simply calls the OptionsUI toggle
        // method.
        options.Music.onValueChanged.AddListener(on => options.ToggleGameMusic());
        options.Sounds.onValueChanged.AddListener(on => options.ToggleGameSounds());
        options.ZoomBar.onValueChanged.AddListener(on => options.ToggleZoomBar());

        // RateWindow must be the first child of RateUs, because Program checks and hides child 0.
        Hidden(Ui("RateWindow", Ui("RateUs", null, typeof(RateUsBehaviour)).transform));
        Make("LanguageManager", null, typeof(LanguageManager));
        Make("PushNotificationManager", null, typeof(PushNotificationManager));
        Make("GameServices", null, typeof(GameServices));

        var cameraBehaviour = camera.GetComponent<MainMenuCameraBehaviour>();
        // The camera behaviour's LoadLevel runs once the camera Animator's "Level" bool turns
        // true.
        Play((() => camera.GetComponent<Animator>().GetBool("Level"), cameraBehaviour.LoadLevel));
    }

    /// <summary>
    /// Body makes a root object placed at a world position.
    /// </summary>
    public static GameObject Body(string name, Vector3 position, params Type[] components)
    {
        var go = Make(name, null, components);
        go.transform.position = position;
        return go;
    }

    static void Level()
    {
        var floor = Body("Floor", Vector3.zero, typeof(BoxCollider)).GetComponent<BoxCollider>();
        floor.center = new Vector3(0, -0.5f, 0);
        // The floor's top lies at y = 0 (centre −0.5, height 1). It spans x −20 to 20 and z −2 to
        // 2.
        floor.size = new Vector3(40, 1, 4);

        var robot = Body("Robot", Vector3.zero, typeof(Rigidbody), typeof(CapsuleCollider), typeof(Animator), typeof(AudioSource),
            typeof(ThirdPersonCharacter), typeof(ThirdPersonUserControl), typeof(Recordable), typeof(WalkClip));
        robot.tag = "Player";
        // A 90° turn about y points the robot's forward along +x, toward the box and the magnet.
        robot.transform.rotation = Quaternion.Euler(0, 90, 0);
        var capsule = robot.GetComponent<CapsuleCollider>();
        capsule.center = new Vector3(0, 0.9f, 0);
        capsule.radius = 0.4f;
        // A centre of 0.9 with a height of 1.8 puts the capsule's bottom at y = 0, so the robot
        // stands on the floor.
        capsule.height = 1.8f;
        robot.GetComponent<Recordable>().RecordPosition = true;
        var character = robot.GetComponent<ThirdPersonCharacter>();
        character.FrontCheck = Make("FrontCheck", robot.transform).transform;
        // FrontCheck sits one unit ahead of the robot, at mid-height.
        character.FrontCheck.localPosition = new Vector3(0, 0.9f, 1);
        character.Shadow = Make("Shadow", robot.transform);
        // The footstep array is private, so it is filled through reflection with two empty clips.
        typeof(ThirdPersonCharacter).GetField("m_FootstepSounds", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .SetValue(character, new[] { new AudioClip(), new AudioClip() });

        // The metal box starts 1.2 units ahead of the robot. With a centre of 0.5 and the default
        // unit size, it rests on the floor from y 0 to 1.
        var box = Body("MetalBox", new Vector3(1.2f, 0, 0), typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource), typeof(BoxBehaviour), typeof(Recordable));
        box.GetComponent<BoxCollider>().center = new Vector3(0, 0.5f, 0);
        box.GetComponent<BoxBehaviour>().BoxType = BoxBehaviour.Boxtype.Metal;
        box.GetComponent<Recordable>().RecordPosition = true;

        // The magnet pulls a box to 2.8 below itself, onto the floor.
        var magnet = Body("Magnet", new Vector3(6, 2.8f, 0), typeof(BoxCollider), typeof(AudioSource), typeof(Magnet), typeof(Recordable));
        var pull = magnet.GetComponent<BoxCollider>();
        pull.isTrigger = true;
        // The trigger zone covers world y 0 to 1 (2.8 − 2.3 ± 0.5) and x 5.4 to 6.6, so a box on
        // the floor under the magnet lies inside it.
        pull.center = new Vector3(0, -2.3f, 0);
        pull.size = new Vector3(1.2f, 1, 1);

        var end = Body("LevelEnd", new Vector3(-3, 0, 0), typeof(BoxCollider), typeof(LevelEnd));
        var endTrigger = end.GetComponent<BoxCollider>();
        endTrigger.isTrigger = true;
        endTrigger.center = new Vector3(0, 1, 0);
        // The exit trigger is behind the robot, spanning x −3.5 to −2.5 and y 0 to 2.
        endTrigger.size = new Vector3(1, 2, 1);
        Hidden(Make("DataCluster", end.transform, typeof(AudioSource)));

        Make("InputManager", null, typeof(InputManager));
        Make("SnapShotManager", null, typeof(SnapShotManager));

        // At z = −8 the camera is 8 units from the robot's plane, the same as CameraMove at zoom
        // 0: 0 − Lerp(8, 20, 0) = −8.
        var camera = Body("Main Camera", new Vector3(0, 1, -8), typeof(Camera), typeof(AudioSource), typeof(Audiomanager), typeof(CameraMove), typeof(BlurOptimized));
        camera.tag = "MainCamera";
        camera.GetComponent<Audiomanager>().Music = camera.GetComponent<AudioSource>();
        // The blur starts off.
        camera.GetComponent<BlurOptimized>().enabled = false;

        var canvas = Ui("Canvas", null, typeof(Canvas)).transform;
        var ui = Ui("LevelUI", canvas, typeof(LevelUI)).GetComponent<LevelUI>();
        // The HUD sits in LevelUIWindow, which Program leaves out of the window list.
        ui.LevelUIWindow = Ui("LevelUIWindow", ui.transform, typeof(Animator));
        ui.Boxes = Label("Boxes", ui.LevelUIWindow.transform);
        ui.Stars = Label("Stars", ui.LevelUIWindow.transform);
        ui.LevelNumber = Label("LevelNumber", ui.LevelUIWindow.transform);
        ui.EnergyContUI = Ui("EnergyCont", ui.LevelUIWindow.transform);
        ui.Energy = Label("Energy", ui.EnergyContUI.transform);
        ui.EnergyIcon = Ui("EnergyIcon", ui.EnergyContUI.transform, typeof(Image)).GetComponent<Image>();
        ui.EnergyStatus = Sprites(5);
        ui.UndoUIButton = Ui("UndoButton", ui.LevelUIWindow.transform, typeof(Button)).GetComponent<Button>();
        ui.ZoomBar = Ui("ZoomBar", ui.LevelUIWindow.transform, typeof(Scrollbar)).GetComponent<Scrollbar>();

        // The mobile controls hold the joystick, the action button and the up/down buttons.
        ui.MobileControls = Ui("MobileControls", canvas, typeof(Animator), typeof(VirtualJoystick));
        var joystick = ui.MobileControls.GetComponent<VirtualJoystick>();
        joystick.canvas = canvas.GetComponent<Canvas>();
        joystick.joystickGO = Ui("Joystick", ui.MobileControls.transform);
        joystick.BackgroundSprite = Ui("Background", joystick.joystickGO.transform, typeof(Image)).GetComponent<Image>();
        joystick.HandleSprite = Ui("Handle", joystick.joystickGO.transform, typeof(Image)).GetComponent<Image>();
        ((RectTransform)joystick.HandleSprite.transform).rect = new Rect(0, 0, 40, 40);
        ui.ActionButton = Ui("ActionButton", ui.MobileControls.transform, typeof(Button)).GetComponent<Button>();
        ui.ActionButtonIconImage = Ui("ActionIcon", ui.ActionButton.transform, typeof(Image)).GetComponent<Image>();
        // There are four icon sprites for the action button.
        ui.ActionButtonIcons = Sprites(4);
        ui.UpDownHolder = Ui("UpDown", ui.MobileControls.transform);
        ui.UpButton = Ui("UpButton", ui.UpDownHolder.transform, typeof(Button)).GetComponent<Button>();
        ui.DownButton = Ui("DownButton", ui.UpDownHolder.transform, typeof(Button)).GetComponent<Button>();

        // The win and lose windows start hidden, and each has a label with a LanguageLoader key.
        ui.WinWindow = Hidden(Ui("WinWindow", canvas));
        Label("Cleared", ui.WinWindow.transform).gameObject.AddComponent<LanguageLoader>().StringName = "Cleared";
        ui.LoseWindow = Hidden(Ui("LoseWindow", canvas));
        Label("YouLost", ui.LoseWindow.transform).gameObject.AddComponent<LanguageLoader>().StringName = "YouLost";

        var intro = Ui("IntroLevelUI", canvas, typeof(Animator), typeof(IntroLevelUI)).GetComponent<IntroLevelUI>();
        intro.LevelUI = ui;
        intro.IntroUILevel = Label("IntroLevel", intro.transform);
        intro.Energy = Label("IntroEnergy", intro.transform);
        // The tutorial is shown on the level's first frame.
        Play((() => true, intro.DisplayTutorial));
    }
}
