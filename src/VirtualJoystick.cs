using UnityEngine.UI;

/// <summary>
/// On-screen joystick that follows the touch and sends only its horizontal direction to
/// InputManager. Two-finger touches become camera pan and zoom.
/// </summary>
public class VirtualJoystick : UnityEngine.MonoBehaviour
{
    public Image BackgroundSprite;

    public Image HandleSprite;

    public UnityEngine.GameObject joystickGO;

    public UnityEngine.Canvas canvas;

    private float R;

    UnityEngine.Vector3 IniPos;

    UnityEngine.Vector3 FPos;

    private UnityEngine.Vector3 handle;

    private UnityEngine.Vector3 CameraPos = UnityEngine.Vector3.zero;

    private bool FollowMode = true;

    public static UnityEngine.Vector2 Joystick;

    private SnapShotManager snapShotManager;

    private int TapCount;

    private float NewTime;
    public float ZoomSpeed = 0.03f;

    void Start()
    {
        FPos = IniPos;

        handle = UnityEngine.Vector2.zero;
        Joystick = UnityEngine.Vector2.zero;
        joystickGO.SetActive(false);

        snapShotManager = FindObjectOfType<SnapShotManager>();

        TapCount = 0;

        // Max handle travel in pixels is half the background width minus half the handle width,
        // both scaled. For example, 200 and 80 at scale 1 give 60.
        R = BackgroundSprite.rectTransform.rect.width * canvas.scaleFactor / 2 - HandleSprite.rectTransform.rect.width * canvas.scaleFactor / 2;
    }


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
        // Joystick is static, so it is zeroed here to keep a stale direction from outliving this
        // object.
        handle = UnityEngine.Vector2.zero;
        Joystick = UnityEngine.Vector2.zero;
    }

    public void showJoystick()
    {
        if (FollowMode)
        {
            UnityEngine.Camera.main.GetComponent<CameraMove>().FollowPlayer = true;
            joystickGO.SetActive(true);
            // The joystick is centered on the touch point and keeps the sprite's z.
            IniPos = BackgroundSprite.rectTransform.position;
            IniPos.x = UnityEngine.Input.mousePosition.x;
            IniPos.y = UnityEngine.Input.mousePosition.y;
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
        FPos.x = UnityEngine.Input.mousePosition.x;
        FPos.y = UnityEngine.Input.mousePosition.y;

        handle = FPos - IniPos;

        // Clamps the handle to radius R. The output is normalized, so any offset gives full
        // strength.
        if (UnityEngine.Vector3.SqrMagnitude(handle) > UnityEngine.Mathf.Pow(R, 2))
        {

            FPos = IniPos + handle.normalized * R;

        }
        HandleSprite.rectTransform.position = FPos;
        Joystick = handle.normalized;
        // A second finger ends steering so the touch can be read as a pinch.
        if (UnityEngine.Input.touchCount < 2)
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

        handle = UnityEngine.Vector2.zero;
        Joystick = UnityEngine.Vector2.zero;
        joystickGO.SetActive(false);
        InputManager.SetHorizontalAxis(0);
        InputManager.SetVerticalAxis(0);
        // Every release records a snapshot.
        snapShotManager.RecordSnapShot();
    }

    private void Pinch()
    {
        // If there are two touches on the device...
        if (UnityEngine.Input.touchCount == 2)
        {
            hideJoystick();
            // Store both touches.
            UnityEngine.Touch touchZero = UnityEngine.Input.GetTouch(0);
            UnityEngine.Touch touchOne = UnityEngine.Input.GetTouch(1);

            // Find the position in the previous frame of each touch.
            UnityEngine.Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            UnityEngine.Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Find the difference in the distances between each frame.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

            // A 10-pixel dead band stops small jitter from zooming. Fingers closing raise z, and
            // fingers spreading lower it.
            if (deltaMagnitudeDiff > 10)
            {
                CameraPos.z = CameraPos.z + ZoomSpeed;
            }
            else if (deltaMagnitudeDiff < -10)
            {
                CameraPos.z = CameraPos.z - ZoomSpeed;
            }
            // z stays within 0..1, so at 0.03 per frame it takes about 34 frames to cross the
            // range.
            CameraPos.z = UnityEngine.Mathf.Clamp01(CameraPos.z);

            // Pan follows the first finger's pixel movement and resets to 0 on any frame that
            // finger does not move.
            if (touchZero.phase == UnityEngine.TouchPhase.Moved)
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
