/*
 * Each test loads level "001" through GameTest, adds objects with the helpers below, then drives
 * the game with Host key presses, frames and timed runs, or with typed commands through Do, and
 * checks the robot, animators, the level UI and gameManager's static state. Because GameTest
 * resets static state before each test, flags such as gameManager.ZoomBar or Energy set before
 * Load are the ones the loaded level reads. Collider helpers lift each box's centre by half its
 * height, so the objects they build stand on the floor at y 0 like the robot. The last test works
 * on HistoryEntry and SnapShot directly, with no scene loaded.
 */
using System;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

/// <summary>
/// Playing a level, then the undo history's rules. Extra objects are added to level
/// "001" as a scene file would: made, fields set, then woken by the frames that follow.
/// </summary>
public class LevelTests : GameTest
{
    /// <summary>
    /// Looked up by tag each time it is read, so it still finds the robot after a reset reloads the
    /// scene.
    /// </summary>
    static GameObject Robot => GameObject.FindGameObjectWithTag("Player");
    /// <summary>
    /// Looked up fresh on each read; it turns null once the level UI is put away, as the kill-zone
    /// test checks.
    /// </summary>
    static LevelUI UI => Find<LevelUI>();

    /// <summary>
    /// Every added body sits at z 0, the plane the robot walks in; the listed component types go to
    /// Scenes.Body with it.
    /// </summary>
    static GameObject Add(string name, float x, float y, params Type[] components) =>
        Scenes.Body(name, new Vector3(x, y, 0), components);

    // A box collider standing on the object's position.
    static void Box(GameObject go, bool trigger, float width = 1, float height = 1)
    {
        var collider = go.AddComponent<BoxCollider>();
        collider.isTrigger = trigger;
        collider.size = new Vector3(width, height, 1);
        // Raising the centre by half the height puts the box's bottom on the object's position: a
        // height of 0.5 gives a centre at y 0.25 and a box from 0 to 0.5.
        collider.center = new Vector3(0, height / 2, 0);
    }

    // A robot-sized hazard standing on the floor.
    static T Hazard<T>(string name, float x) where T : Component
    {
        var go = Add(name, x, 0, typeof(CapsuleCollider), typeof(AudioSource), typeof(Animator), typeof(Recordable));
        var capsule = go.GetComponent<CapsuleCollider>();
        // A centre at 0.9 with height 1.8 makes the capsule span y 0 to 1.8, and a radius of 0.4
        // gives it a width of 0.8 around its x.
        capsule.center = new Vector3(0, 0.9f, 0);
        capsule.radius = 0.4f;
        capsule.height = 1.8f;
        // The hazard's own component is added last, so the collider, audio source, animator and
        // Recordable it may look up already exist.
        return go.AddComponent<T>();
    }

    static Transform Crate(float x, float y)
    {
        // A crate is a solid 1 by 1 box with a Rigidbody, so physics moves it and it can rest on
        // platforms.
        var crate = Add("Crate", x, y, typeof(Rigidbody), typeof(BoxBehaviour));
        Box(crate, false);
        return crate.transform;
    }

    static Transform Platform<T>(float x, float y) where T : Component
    {
        // The platform is named after its component, and its trigger box is 2 wide and 0.5 tall,
        // so a crate standing on it lies inside the trigger.
        var platform = Add(typeof(T).Name, x, y, typeof(Recordable));
        Box(platform, true, 2, 0.5f);
        platform.AddComponent<T>();
        return platform.transform;
    }

    // Made asleep, as in a scene file, so that its pages are set when it wakes.
    static DestroyEnergyTutorial EnergyTutorial(GameObject page)
    {
        var go = new GameObject("EnergyTutorial");
        go.SetActive(false);
        go.AddComponent<DestroyEnergyTutorial>().pages = new[] { page };
        // Activation runs the component's wake-up with its pages already set.
        go.SetActive(true);
        // The component is looked up again so the caller can test it with Unity's bool conversion,
        // which is false once it has been destroyed.
        return go.GetComponent<DestroyEnergyTutorial>();
    }

    /// <summary>
    /// A loss shows in three places at once: the flag, the active LoseWindow and stopped time.
    /// </summary>
    static void AssertLost()
    {
        Assert.True(gameManager.Lose);
        Assert.True(Named("LoseWindow").activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void KeysAndJoystickTurnAndWalkTheRobot()
    {
        Load("001");
        // Up and Fire1 let go together, away from the box: neither stays set.
        Named("MetalBox").SetActive(false);
        Host.Press(KeyCode.UpArrow);
        Host.Press(KeyCode.LeftControl);
        Host.Frame();
        // The action button reads true on the frame in which its key is held.
        Assert.True(InputManager.GetActionButton());
        Host.Release(KeyCode.UpArrow);
        Host.Release(KeyCode.LeftControl);
        Host.Frame();
        // One frame after both keys are released, the vertical axis and the action button read
        // zero and false again.
        Assert.Equal(0, InputManager.GetVerticalAxis());
        Assert.False(InputManager.GetActionButton());

        // Holding LeftArrow for 0.6 s drives the animator's Forward above 0.9 while the robot
        // turns, and it stays on the ground with its shadow showing.
        var animator = Robot.GetComponent<Animator>();
        Host.Press(KeyCode.LeftArrow);
        Host.Run(0.6f);
        Assert.True(animator.GetFloat("Forward") > 0.9f);
        Assert.True(animator.GetFloat("Turn") > 0);
        Assert.True(animator.GetBool("OnGround"));
        Assert.True(Named("Shadow").activeSelf);
        Host.Release(KeyCode.LeftArrow);
        Host.Run(0.2f);
        // After release and 0.2 s the robot faces minus x, has walked past x −0.3, and Forward is
        // back at zero; x is kept to compare with the joystick walk.
        Assert.True(Robot.transform.forward.x < -0.9f);
        float x = Robot.transform.position.x;
        Assert.True(x < -0.3f);
        Assert.Equal(0, animator.GetFloat("Forward"));

        // A finger down at (500, 200) and dragged right: the handle stops at the ring (30 px).
        var joystick = Find<VirtualJoystick>();
        Input.mousePosition = new Vector3(500, 200, 0);
        joystick.showJoystick();
        Assert.True(joystick.joystickGO.activeSelf);
        Input.mousePosition = new Vector3(800, 200, 0);
        joystick.moveJoystick();
        // The drag of 800 − 500 = 300 px is held to the ring's 30 px, so the handle stops at 500 +
        // 30 = 530 on the same row.
        Assert.Equal(new Vector3(530, 200, 0), joystick.HandleSprite.transform.position);
        Host.Run(1);
        // A second of joystick input turns the robot back to face plus x and walks it right of
        // where the keys left it.
        Assert.True(Robot.transform.forward.x > 0.9f);
        Assert.True(Robot.transform.position.x > x);
        joystick.hideJoystick();
        Assert.False(joystick.joystickGO.activeSelf);
        // Hiding the joystick stops the walk: within 0.2 s Forward reads zero.
        Host.Run(0.2f);
        Assert.Equal(0, animator.GetFloat("Forward"));
    }

    [Fact]
    public void ZoomBarPinchAndPanMoveTheCameraThatFollowsTheRobot()
    {
        gameManager.ZoomBar = true;
        Load("001");
        Transform camera = Camera.main.transform;
        float x = camera.position.x;
        // Two fingers closing by 40 px a frame, the first moving 20 px right: zoom out and pan.
        Input.touches.Add(new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(20, 0), phase = TouchPhase.Moved });
        Input.touches.Add(new Touch { position = new Vector2(300, 100), deltaPosition = new Vector2(-20, 0), phase = TouchPhase.Stationary });
        // Ten frames of the two-finger gesture.
        for (int i = 0; i < 10; i++) Host.Frame();
        // Clearing the touches and running one more frame ends the gesture before any value is
        // read.
        Input.touches.Clear();
        Host.Frame();
        // Ten frames of pinching leave the bar at 0.3, the camera at z −11.6 and two units right
        // of its start.
        Assert.Equal(0.3f, UI.ZoomBar.value, 3);
        Assert.Equal(-11.6f, camera.position.z, 3);
        Assert.Equal(x + 2, camera.position.x, 3);

        // Setting the bar directly also moves the camera: at 0.5 it sits at z −14, further back
        // than the −11.6 of 0.3.
        UI.ZoomBar.value = 0.5f;
        Host.Frame();
        Assert.Equal(-14, camera.position.z, 3);
        Do("left 30");
        Assert.True(camera.position.x > x + 1); // panned away: it stays
        // A touch of the joystick goes back to following.
        Input.mousePosition = new Vector3(500, 200, 0);
        Find<VirtualJoystick>().showJoystick();
        Find<VirtualJoystick>().hideJoystick();
        // After the joystick touch the same walk brings the camera back onto the robot in both x
        // and y.
        Do("left 30");
        Assert.Equal(Robot.transform.position.x, camera.position.x);
        Assert.Equal(Robot.transform.position.y, camera.position.y);
    }

    [Fact]
    public void FacingTheBoxActionGrabsItAndItFollowsUntilReleased()
    {
        Load("001");
        Transform box = Named("MetalBox").transform;
        // At the start the robot faces the box, so the action button is active before anything is
        // pressed.
        Assert.True(UI.ActionButton.IsActive());
        Do("action");
        Assert.True(Robot.GetComponent<Animator>().GetBool("Grab_Box"));
        Do("left 30"); // backs away, still facing the box, and pulls it along
        // The box keeps the starting gap of 1.2: the robot starts at x 0 and the box at 1.2, as
        // the undo test also checks.
        Assert.Equal(Robot.transform.position.x + 1.2f, box.position.x, 3);
        Assert.True(box.position.x < 1);
        Assert.True(Robot.transform.forward.x > 0.99f);

        // A second action lets go: Grab_Box clears and the next walk leaves the box where it
        // stood.
        Do("action");
        Assert.False(Robot.GetComponent<Animator>().GetBool("Grab_Box"));
        float x = box.position.x;
        Do("left 30");
        Assert.Equal(x, box.position.x);
        // Walked away from the box, the robot no longer faces anything it can act on, so the
        // button goes inactive.
        Assert.False(UI.ActionButton.IsActive());
    }

    [Fact]
    public void AKillZoneLosesAndFreezesTimeResetAndHomeReloadWithTimeRunning()
    {
        Load("001");
        // The trigger box spans x −2 to −1, in the robot's path to the left.
        Box(Add("Spikes", -1.5f, 0, typeof(KillZone)), true);
        Do("left 60");
        AssertLost();
        Assert.Null(UI); // put away with the mobile controls

        // Reset reloads "001": the flag is cleared, the loss window is gone, the robot is back at
        // x 0 and time runs again.
        Do("reset");
        Assert.Equal("001", SceneName);
        Assert.False(gameManager.Lose);
        Assert.Null(Named("LoseWindow"));
        Assert.Equal(0, Robot.transform.position.x);
        Assert.Equal(1, Time.timeScale);

        Do("pause");
        Assert.Equal(0, Time.timeScale);
        // Going home from a paused level sets time back to 1 as Main loads.
        Do("home");
        Assert.Equal("Main", SceneName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void VC32PullsTheRobotAlongItsRayAndTouchingItLoses()
    {
        Load("001");
        var vc32 = Hazard<VC32Behaviour>("VC32", -2);
        Host.Run(0.2f);
        // After 0.2 s the robot has been pulled from x 0 to about −0.6, checked to one decimal,
        // with the VC32's sound playing and no loss yet.
        Assert.Equal(-0.6f, Robot.transform.position.x, 1);
        Assert.True(vc32.GetComponent<AudioSource>().isPlaying);
        Assert.False(gameManager.Lose);
        // By 0.5 s in all the robot reaches the capsule, which spans x −2.4 to −1.6, and the level
        // is lost.
        Host.Run(0.3f);
        AssertLost();
    }

    [Fact]
    public void RB11CountsDownWhileItSeesTheRobotThenRelaunchesTheFlaggedRockets()
    {
        Load("001");
        // The rockets sit half a unit either side of the RB11 at x −4, the right one towards the
        // robot at x 0.
        GameObject right = Add("RocketRight", -3.5f, 0.9f), left = Add("RocketLeft", -4.5f, 0.9f);
        var rb11 = Hazard<RB11Behaviour>("RB11", -4);
        rb11.RightRocket = right;
        rb11.LeftRocket = left;
        rb11.ShootPeriod = 3;
        var animator = rb11.GetComponent<Animator>();
        // The Shoot flag is still off at 1.8 s and on by 2.1 s.
        Host.Run(1.8f);
        Assert.False(animator.GetBool("Shoot"));
        Host.Run(0.3f);
        Assert.True(animator.GetBool("Shoot"));

        // The Shoot clip's event, with both rockets out in flight: only the side that saw the robot fires again.
        right.transform.position = left.transform.position = new Vector3(10, 0.9f, 0);
        rb11.Shoot();
        // The right rocket goes back to the position it was added at; the left one, away from the
        // robot, stays out in flight at x 10.
        Assert.Equal(new Vector3(-3.5f, 0.9f, 0), right.transform.position);
        Assert.Equal(10, left.transform.position.x);

        // Walking 150 left takes the robot into the RB11, and the level is lost.
        Do("left 150");
        AssertLost();
    }

    [Fact]
    public void RobotAITurnsAtAWallIdlesWhenBlockedBothWaysAndLosesOnSeeingTheRobot()
    {
        Load("001");
        // The wall's box spans x −4.5 to −3.5, one unit from the AI at −2.5, inside its
        // DetectionDistance of 1.5.
        var wall = Add("Wall", -4, 0);
        Box(wall, false);
        var ai = Add("RobotAI", -2.5f, 0, typeof(Animator), typeof(RobotAI));
        Box(ai, false);
        ai.GetComponent<RobotAI>().DetectionDistance = 1.5f;
        var animator = ai.GetComponent<Animator>();
        // One frame is enough for the AI to see the wall and set Rotate.
        Host.Frame();
        Assert.True(animator.GetBool("Rotate"));
        Assert.False(animator.GetBool("Idle"));
        wall.GetComponent<Collider>().isTrigger = true; // a trigger does not block
        Host.Frame();
        Assert.False(animator.GetBool("Rotate"));
        wall.GetComponent<Collider>().isTrigger = false;
        // The robot walks in on the AI's other side, so with the wall on one side and the robot on
        // the other it idles without the level being lost.
        Do("left 40");
        Assert.True(animator.GetBool("Idle"));
        Assert.False(gameManager.Lose);

        // The Rotate clip turns it round to face the robot.
        ai.transform.rotation = Quaternion.Euler(0, 180, 0);
        // Once it faces the robot, a second of play is enough for it to see the robot, and the
        // level is lost.
        Do("wait 1");
        AssertLost();
    }

    [Fact]
    public void ActionInASwitchOpensItsLaserAndInAPortalTeleports()
    {
        Load("001");
        Do("left 30"); // turned away from the box
        float x = Robot.transform.position.x;
        var laser = Add("Laser", -6, 0, typeof(Animator));
        Box(laser, false);
        // The light is placed above the robot's x so only the switch's recolouring is checked, not
        // any contact.
        var light = Add("SwitchLight", x, 2, typeof(MeshRenderer)).GetComponent<MeshRenderer>();
        var button = Add("LaserSwitch", x - 0.5f, 0, typeof(Animator), typeof(AudioSource), typeof(Recordable));
        // The 1 by 2 trigger, half a unit left of the robot, reaches its position, so the robot
        // stands inside the switch.
        Box(button, true, 1, 2);
        var laserSwitch = button.AddComponent<LaserSwitch>();
        laserSwitch.laser = laser;
        laserSwitch.ObjectsToRecolor = new[] { light };
        // A second of play lets the new objects wake: the light turns red and the switch's icon,
        // index 0, shows on the action button.
        Do("wait 1");
        Assert.Equal(Color.red, light.material.color);
        Assert.Same(UI.ActionButtonIcons[0], UI.ActionButtonIconImage.sprite);
        // Acting on the switch opens the laser, disables its collider, holds the robot still and
        // moves it to the switch's x.
        Do("action");
        Assert.False(laser.GetComponent<Collider>().enabled);
        Assert.True(laser.GetComponent<Animator>().GetBool("Open"));
        Assert.False(Robot.GetComponent<ThirdPersonUserControl>().IsMovable);
        Assert.Equal(x - 0.5f, Robot.transform.position.x, 3);
        // CleanUp gives movement back, which the switch holds until then.
        laserSwitch.CleanUp();
        Assert.True(Robot.GetComponent<ThirdPersonUserControl>().IsMovable);

        var gate = Add("Portal", x - 0.5f, 0, typeof(AudioSource));
        Box(gate, true, 1, 2);
        // Three child parts are made so the portal has a third child, GetChild(2), whose material
        // takes the portal's colour.
        for (int i = 0; i < 3; i++) new GameObject("Part" + i, typeof(MeshRenderer)).transform.SetParent(gate.transform);
        var portal = gate.AddComponent<Portal>();
        portal.Target = Add("Exit", -8, 0).transform;
        portal.particles = new GameObject("Particles");
        portal.particles.SetActive(false);
        Do("wait 1");
        Assert.Equal((Color)portal.PortalColor, gate.transform.GetChild(2).GetComponent<MeshRenderer>().material.color);
        Assert.Same(UI.ActionButtonIcons[3], UI.ActionButtonIconImage.sprite);
        // Pressing the UI button instead of the command takes effect on the next frame: the robot
        // lands at the exit's x −8 and the particles show.
        UI.ActionPressed();
        Host.Frame();
        Assert.Equal(-8, Robot.transform.position.x);
        Assert.True(portal.particles.activeSelf);
        // A second later the particles are hidden again.
        Do("wait 1");
        Assert.False(portal.particles.activeSelf);
    }

    [Fact]
    public void ALaserPlatformOpensAndClosesEveryTriggerTime()
    {
        Load("001");
        var platform = Add("LaserPlatform", 10, 3, typeof(Animator));
        // A solid platform 3 wide, above the robot's path at x 10, so only its timing is checked.
        Box(platform, false, 3);
        var beam = new GameObject("Beam", typeof(Animator)).GetComponent<Animator>();
        beam.transform.SetParent(platform.transform);
        platform.AddComponent<LaserPlatformBehaviour>().TriggerTime = 1;
        // At 0.9 s the collider is still on; by 1.1 s it is off and the beam's Open is set.
        Host.Run(0.9f);
        Assert.True(platform.GetComponent<Collider>().enabled);
        Host.Run(0.2f);
        Assert.False(platform.GetComponent<Collider>().enabled);
        Assert.True(beam.GetBool("Open"));
        // One TriggerTime later the collider is back on and the beam's Close is set.
        Host.Run(1);
        Assert.True(platform.GetComponent<Collider>().enabled);
        Assert.True(beam.GetBool("Close"));
    }

    [Fact]
    public void ABeltCarriesTheBoxOffTheDoorPlateAndAnEdgeHoldsTheRobot()
    {
        Load("001");
        Transform box = Named("MetalBox").transform;
        var door = Add("Door", 5, 0, typeof(Animator)).GetComponent<Animator>();
        var plate = Add("DoorPlate", 1.2f, 0, typeof(DoorBehaviour));
        // The plate, at the box's x of 1.2, is a thin trigger 1.2 wide, so the box standing there
        // presses it within 0.1 s.
        Box(plate, true, 1.2f, 0.2f);
        plate.GetComponent<DoorBehaviour>().DoorAnimator = door;
        Host.Run(0.1f);
        Assert.True(door.GetBool("Pushed"));

        var belt = Add("Belt", 2.5f, 0, typeof(Animator));
        // The belt spans x 1.5 to 3.5, and the box's 1-wide collider at 1.2 reaches 1.7, into the
        // belt.
        Box(belt, true, 2, 0.2f);
        belt.AddComponent<OneWayPlatform>().Reverse = true;
        Host.Run(1);
        Assert.True(belt.GetComponent<Animator>().GetBool("Reverse"));
        // After a second the reversed belt has carried the box to between 4 and 4.2, off the
        // plate, and the door is no longer pushed.
        Assert.InRange(box.position.x, 4, 4.2f);
        Assert.False(door.GetBool("Pushed"));

        Box(Add("Edge", -1.5f, 0, typeof(EdgeBehaviour)), true);
        var body = Robot.GetComponent<Rigidbody>();
        Host.Press(KeyCode.LeftArrow);
        // Frames run until the robot's body goes kinematic at the edge; the bound of 120 ends the
        // loop if it never does, and the next assertion then fails.
        for (int i = 0; i < 120 && !body.isKinematic; i++) Host.Frame();
        Assert.True(body.isKinematic);
        float x = Robot.transform.position.x;
        // For 0.05 s the robot is held in place, and by 0.15 s it is let go and goes on moving
        // left.
        Host.Run(0.05f);
        Assert.Equal(x, Robot.transform.position.x);
        Host.Run(0.1f);
        Assert.False(body.isKinematic);
        Assert.True(Robot.transform.position.x < x);

        // Two crates reaching an edge in the same step are each let go again.
        Box(Add("Edge", 20, 0, typeof(EdgeBehaviour)), true);
        // Both crates lie inside the edge's trigger, which spans x 19.5 to 20.5, so they reach it
        // in the same step.
        Transform first = Crate(19.8f, 0), second = Crate(20.2f, 0);
        Host.Run(0.2f);
        Assert.False(first.GetComponent<Rigidbody>().isKinematic);
        Assert.False(second.GetComponent<Rigidbody>().isKinematic);

        // The robot, facing along the belt, is carried along the belt's axis.
        Host.Release(KeyCode.LeftArrow);
        // Placed straight onto the belt; within 0.1 s it is carried past the belt's centre at 2.5
        // without leaving z 0.
        Robot.transform.position = belt.transform.position;
        Host.Run(0.1f);
        Assert.True(Robot.transform.position.x > 2.5f);
        Assert.Equal(0, Robot.transform.position.z);
    }

    [Fact]
    public void PlatformsCarryABoxToTheWallOrFloorWaitAndGoBack()
    {
        Load("001");
        // The wall spans x −6.5 to −5.5 and y 2 to 4, in the shuttle's path at y 3.
        Box(Add("Wall", -6, 2), false, 1, 2);
        Transform crate = Crate(-10, 3), shuttle = Platform<HorizontalBoxPlatform>(-10, 3);
        shuttle.GetComponent<HorizontalBoxPlatform>().StayTime = 1;
        // The upper floor's box spans y 4 to 5, so its top is the height the lift is checked to
        // reach.
        Box(Add("UpperFloor", 26.5f, 4), false, 7, 1);
        Transform load = Crate(21.5f, 0), lift = Platform<VerticalBoxPlatform>(21.5f, 0);
        lift.GetComponent<VerticalBoxPlatform>().StayTime = 1;

        Host.Run(1);
        // After a second the shuttle is at about x −8 and the crate trails it by at most 0.05, one
        // step behind.
        Assert.Equal(-8, shuttle.position.x, 1);
        Assert.InRange(crate.position.x - shuttle.position.x, -0.05f, 0); // a step behind at most
        Host.Run(1);
        float stop = shuttle.position.x;
        // At −7.5 the 2-wide shuttle's right edge is at −6.5, the wall's left face, so the stop
        // lies between −7.7 and −7.5.
        Assert.InRange(stop, -7.7f, -7.5f);
        Host.Run(0.5f);
        // By 2.5 s the lift is at y 5, the upper floor's top, and the load has moved with it
        // exactly.
        Assert.Equal(5, lift.position.y);
        Assert.Equal(lift.position, load.position);
        // With a StayTime of 1 the shuttle has started back, and the crate now leads by up to
        // 0.05.
        Assert.True(shuttle.position.x < stop - 0.2f);
        Assert.InRange(crate.position.x - shuttle.position.x, 0, 0.05f);
        // 3.5 s later the lift is back at the floor, the load still on it.
        Host.Run(3.5f);
        Assert.Equal(0, lift.position.y);
        Assert.Equal(lift.position, load.position);
    }

    [Fact]
    public void UndoPutsTheBoxBackAndTakesTheMagnetsCountBack()
    {
        Load("001");
        Box(Add("Pit", 15, -0.5f, typeof(KillZone)), true); // sunk in the floor, where neither has a Rigidbody: no trigger
        // Pressing and releasing Space at the start leaves the undo button off, since nothing has
        // been done yet.
        Host.Press(KeyCode.Space);
        Host.Frame();
        Host.Release(KeyCode.Space);
        Host.Frame();
        Assert.False(UI.UndoUIButton.interactable);

        Do("action");
        // Grabbing the box and walking 150 right ends with one box attached to the magnet, and
        // undo turns on.
        Do("right 150");
        Assert.Equal(1, gameManager.AttachedBoxes);
        Assert.True(UI.UndoUIButton.interactable);
        // One undo restores the box to x 1.2 and the robot to 0, takes the attached count back to
        // 0 with the "0/1" label, re-enables the magnet's collider and turns undo off again.
        Do("undo");
        Assert.Equal(new Vector3(1.2f, 0, 0), Named("MetalBox").transform.position);
        Assert.Equal(0, Robot.transform.position.x);
        Assert.Equal(0, gameManager.AttachedBoxes);
        Assert.Equal("0/1", UI.Boxes.text);
        Assert.True(Named("Magnet").GetComponent<Collider>().enabled);
        Assert.False(UI.UndoUIButton.interactable);
    }

    [Fact]
    public void LevelUIPausesPulsesActionSetsTheAxisAndShowsItsButtonsAndBars()
    {
        gameManager.Energy = 10;
        Load("001");
        // Energy set before Load shows as "10/20" with the third energy icon.
        Assert.Equal("10/20", UI.Energy.text);
        Assert.Same(UI.EnergyStatus[2], UI.EnergyIcon.sprite);
        Assert.Null(Named("ZoomBar"));
        // The zoom bar appears only after the flag is set and a frame passes.
        gameManager.ZoomBar = true;
        Host.Frame();
        Assert.True(Named("ZoomBar").activeSelf);

        AudioSource music = Camera.main.GetComponent<Audiomanager>().Music;
        music.Play();
        // Pausing stops time, turns the blur on, pauses the music and hides the mobile controls;
        // resuming turns each of these back.
        Do("pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Camera.main.GetComponent<BlurOptimized>().enabled);
        Assert.True(music.isPaused);
        Assert.True(UI.MobileControls.GetComponent<Animator>().GetBool("Hide"));
        Do("resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Camera.main.GetComponent<BlurOptimized>().enabled);
        Assert.True(music.isPlaying);
        Assert.True(UI.LevelUIWindow.GetComponent<Animator>().GetBool("Show"));

        // A wall in the box's place: the action pulse is no one's, and no button shows.
        Named("MetalBox").transform.position = new Vector3(-10, 0, 0);
        Box(Add("Wall", 1.2f, 0), false);
        UI.ActionPressed();
        Host.Frame();
        // The pulse lasts exactly one frame: set on the first, cleared on the next.
        Assert.True(InputManager.GetActionButton());
        Host.Frame();
        Assert.False(InputManager.GetActionButton());

        // Up and Down set the axis to 1 and −1, and it falls back to 0 within 0.2 s.
        UI.Up();
        Assert.Equal(1, InputManager.GetVerticalAxis());
        UI.Down();
        Assert.Equal(-1, InputManager.GetVerticalAxis());
        Host.Run(0.2f);
        Assert.Equal(0, InputManager.GetVerticalAxis());

        // The elevator's up and down buttons show only while the action button does not: once the
        // action button shows, a later call for the elevator buttons leaves them hidden.
        UI.ShowElevatorUI(true);
        Assert.True(UI.UpDownHolder.activeSelf);
        UI.ShowActionButtonUI(true, 2);
        Assert.False(UI.UpDownHolder.activeSelf);
        UI.ShowElevatorUI(true);
        Assert.False(UI.UpDownHolder.activeSelf);
        UI.ShowActionButtonUI(true, 3);
        Assert.Same(UI.ActionButtonIcons[2], UI.ActionButtonIconImage.sprite);
    }

    [Fact]
    public void TheIntroNamesTheLevelAndOpensTheTutorialWhosePagesEndWithOK()
    {
        Load("001");
        // The intro names level 1 and its energy of 30, and the mobile controls are shown.
        Assert.Equal("Level 1", Named("IntroLevel").GetComponent<Text>().text);
        Assert.Equal("30", Named("IntroEnergy").GetComponent<Text>().text);
        Assert.True(UI.MobileControls.GetComponent<Animator>().GetBool("Show"));

        // The tutorial tree is built by hand: root, Canvas, then Panel holding the pages, Next and
        // OK, with OK hidden at first.
        var root = new GameObject("Tutorial");
        var panel = Scenes.Make("Panel", Scenes.Make("Canvas", root.transform).transform, typeof(TutorialBehaviour));
        var tutorial = panel.GetComponent<TutorialBehaviour>();
        tutorial.Contents = Scenes.Make("Pages", panel.transform).transform;
        GameObject first = Scenes.Make("Page1", tutorial.Contents), second = Scenes.Make("Page2", tutorial.Contents);
        tutorial.Next = Scenes.Make("Next", panel.transform);
        tutorial.OK = Scenes.Make("OK", panel.transform);
        tutorial.OK.SetActive(false);
        var intro = new GameObject("Intro", typeof(Animator), typeof(IntroLevelUI)).GetComponent<IntroLevelUI>();
        intro.LevelUI = UI;
        intro.IntroUILevel = Scenes.Make("Title", intro.transform, typeof(Text)).GetComponent<Text>();
        intro.Energy = Scenes.Make("Energy", intro.transform, typeof(Text)).GetComponent<Text>();
        // After one frame the panel is hidden and only the first page is shown.
        Host.Frame();
        Assert.False(panel.activeSelf);
        Assert.True(first.activeSelf);
        Assert.False(second.activeSelf);

        // Displaying the tutorial activates the panel at zero scale.
        intro.DisplayTutorial();
        Assert.True(panel.activeSelf);
        Assert.Equal(Vector3.zero, panel.transform.localScale);
        tutorial.PauseGame();
        Assert.Equal(0, Time.timeScale);
        // On the last page Next hides and OK shows.
        tutorial.NextPage();
        Assert.False(first.activeSelf);
        Assert.True(second.activeSelf);
        Assert.False(tutorial.Next.activeSelf);
        Assert.True(tutorial.OK.activeSelf);
        tutorial.ResumeGame();
        // Destroy takes the whole root away by the next frame, and the resumed game runs at time
        // scale 1.
        tutorial.Destroy();
        Host.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.False(root);
    }

    [Fact]
    public void EnergyTutorialPagesGoInTheFullGameAndPopupsHideAfterTheirTime()
    {
        var page = new GameObject("EnergyPage");
        // Outside the full game the tutorial removes itself and leaves its page in place.
        var kept = EnergyTutorial(page);
        Host.Frame();
        Assert.False(kept);
        Assert.True(page);
        gameManager.FullGame = true;
        // In the full game it destroys its page and stays.
        var cleaner = EnergyTutorial(page);
        Host.Frame();
        Assert.False(page);
        Assert.True(cleaner);

        var popup = Scenes.Popup(null);
        popup.ShowPopUp("Saved");
        Assert.True(popup.Message.activeSelf);
        Assert.Equal("Saved", popup.MessageText.text);
        // The popup is still showing at 1.9 s and hiding by 2.1 s.
        Host.Run(1.9f);
        Assert.False(popup.Message.GetComponent<Animator>().GetBool("Hide"));
        Host.Run(0.2f);
        Assert.True(popup.Message.GetComponent<Animator>().GetBool("Hide"));
    }

    [Fact]
    public void HistorySkipsAnEqualSnapshotAndKeepsItsLastEntry()
    {
        var recordable = new GameObject("Crate", typeof(Recordable)).GetComponent<Recordable>();
        var history = new HistoryEntry(recordable.transform);
        // Snapshots 0 and 1 record the same position, so entry 1 reports no change.
        history.AddHistory(new SnapShot(0, recordable));
        history.AddHistory(new SnapShot(1, recordable));
        Assert.False(history.HasChanged(1));
        recordable.SetPosition(Vector3.one);
        history.AddHistory(new SnapShot(2, recordable));
        Assert.True(history.HasChanged(2));

        // Restoring walks back: the first call gives position zero, the next gives index 0, and
        // later calls return that same snapshot, so the oldest entry is kept.
        Assert.Equal(Vector3.zero, history.RestoreHistory().GetPosition());
        SnapShot last = history.RestoreHistory();
        Assert.Equal(0, last.GetIndex());
        Assert.Same(last, history.RestoreHistory());
    }
}
