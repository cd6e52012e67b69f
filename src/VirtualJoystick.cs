/*
 * Turns touch or mouse drags into a joystick direction and two-finger gestures into camera zoom
 * and pan values, passed on through InputManager. A drag expects showJoystick, moveJoystick and
 * hideJoystick in that order: show fixes the centre, move measures the offset from it, hide resets
 * the axes and records a snapshot. Pinch runs every frame and hides the joystick while two fingers
 * are down.
 */
using UnityEngine;
using UnityEngine.UI;

public class VirtualJoystick : MonoBehaviour
{
    public Image BackgroundSprite;

    public Image HandleSprite;

    public GameObject joystickGO;

    public Canvas canvas;

    private float R;

    Vector3 IniPos;

    Vector3 FPos;

    private Vector3 handle;

    private Vector3 CameraPos = Vector3.zero;

    private bool FollowMode = true;

    /// <summary>
    /// Static, so the last direction is readable anywhere; OnDestroy zeroes it so it does not
    /// outlive the object.
    /// </summary>
    public static Vector2 Joystick;

    private SnapShotManager snapShotManager;

    private int TapCount;

    private float NewTime;
    public float ZoomSpeed = 0.03f;

    void Start()
    {
        FPos = IniPos;

        handle = Vector2.zero;
        Joystick = Vector2.zero;
        joystickGO.SetActive(false);

        snapShotManager = FindObjectOfType<SnapShotManager>();

        TapCount = 0;

        // Travel radius in screen pixels: half the background width minus half the handle width,
        // both scaled by the canvas. A 200-wide background and 80-wide handle at scale 1.5 give
        // 150 - 60 = 90.
        R = BackgroundSprite.rectTransform.rect.width * canvas.scaleFactor / 2 - HandleSprite.rectTransform.rect.width * canvas.scaleFactor / 2;
    }


    /// <summary>
    /// Clearing input on enable and disable keeps an axis from staying held across the switch.
    /// </summary>
    void OnEnable()
    {
        InputManager.Reset();
    }

    void OnDisable()
    {
        InputManager.Reset();
    }

    void OnDestroy()
    {
        handle = Vector2.zero;
        Joystick = Vector2.zero;
    }

    public void showJoystick()
    {
        if (FollowMode)
        {
            Camera.main.GetComponent<CameraMove>().FollowPlayer = true;
            joystickGO.SetActive(true);
            IniPos = BackgroundSprite.rectTransform.position;
            IniPos.x = Input.mousePosition.x;
            IniPos.y = Input.mousePosition.y;
            BackgroundSprite.rectTransform.position = IniPos;
            HandleSprite.rectTransform.position = IniPos;
        }else
        {
            hideJoystick();
        }
    }


    void Update()
    {
        Pinch();
    }

    public void moveJoystick()
    {
        FPos = HandleSprite.rectTransform.position;
        FPos.x = Input.mousePosition.x;
        FPos.y = Input.mousePosition.y;

        handle = FPos - IniPos;

        // Only the drawn handle is clamped to the rim; handle keeps the full offset, whose
        // direction is all that is used.
        if (Vector3.SqrMagnitude(handle) > Mathf.Pow(R, 2))
        {

            FPos = IniPos + handle.normalized * R;

        }
        HandleSprite.rectTransform.position = FPos;
        // Normalised, so any drag gives full strength: an offset of (30, 40) becomes (0.6, 0.8)
        // and 0.6 goes to the horizontal axis.
        Joystick = handle.normalized;
        // A second finger hands control to Pinch.
        if (Input.touchCount < 2)
        {
            InputManager.SetHorizontalAxis(Joystick.x);
        }
        else
        {
            hideJoystick();

        }
    }

    public void hideJoystick()
    {
        FPos = IniPos;

        handle = Vector2.zero;
        Joystick = Vector2.zero;
        joystickGO.SetActive(false);
        InputManager.SetHorizontalAxis(0);
        InputManager.SetVerticalAxis(0);
        // Pinch calls this on every frame two fingers are down, so a snapshot is recorded on each
        // of those frames.
        snapShotManager.RecordSnapShot();
    }

    private void Pinch()
    {
        // If there are two touches on the device...
        if (Input.touchCount == 2)
        {
            hideJoystick();
            // Store both touches.
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            // Find the position in the previous frame of each touch.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Find the difference in the distances between each frame.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

            // A 10-pixel dead zone: fingers going from 200 to 180 apart give +20 and zoom by
            // ZoomSpeed, while changes within ±10 do nothing; zoom stays between 0 and 1.
            if (deltaMagnitudeDiff > 10)
            {
                CameraPos.z = CameraPos.z + ZoomSpeed;
            }
            else if (deltaMagnitudeDiff < -10)
            {
                CameraPos.z = CameraPos.z - ZoomSpeed;
            }
            CameraPos.z = Mathf.Clamp01(CameraPos.z);

            // Pan adds up the first finger's motion while it moves and returns to zero on any
            // frame it does not, whereas zoom persists between pinches.
            if (touchZero.phase == TouchPhase.Moved)
            {
                CameraPos.x += touchZero.deltaPosition.x;
                CameraPos.y += touchZero.deltaPosition.y;
            }
            else
            {
                CameraPos.x = 0f;
                CameraPos.y = 0f;
            }
       
            InputManager.SetCameraPos(CameraPos);
        }
    }
}
