/*
 * Keeps movement axes, the action button and a camera position in static fields that touch
 * controls and other scripts set and read through static methods. Update reads the keyboard only
 * while no mouse button is held. On the first frame after all keys are released, it records a
 * snapshot, zeroes both axes and clears the action if Fire1 came up that frame.
 */
using UnityEngine;

public class InputManager : MonoBehaviour {

	[Range(-1f, 1f)]
	static float HorizontalAxis = 0;
	[Range(-1f, 1f)]
	static float VerticalAxis = 0;
	[Range(0f, 1f)]
	static Vector3 CameraPos = Vector3.zero;
	static bool Action = false;
	SnapShotManager snapShotManager;
	bool KeyUp = true;


    void Start()
    {
        snapShotManager = FindObjectOfType<SnapShotManager>();
    }

    /// <summary>
    /// Clears all shared input whenever this component is enabled, so values left by earlier use
    /// start from zero.
    /// </summary>
    void OnEnable()
    {
        Reset();
    }
	
	void Update () 
	{
        if (!Input.GetMouseButton(0) && !Input.GetMouseButton(1) && !Input.GetMouseButton(2))
        {
            if (Input.anyKey)
            {
                KeyboardInput();
                KeyUp = false;
            }
            else if (!KeyUp)
            {
                snapShotManager.RecordSnapShot();
                SetHorizontalAxis(0);
                SetVerticalAxis(0);
                if (Input.GetButtonUp("Fire1"))
                    SetActionButtonUp();
                KeyUp = true;
            }
        }
	}


	void KeyboardInput()
	{
		// The 0.01 dead zone is tested on the smoothed axis, but the raw value is stored, so a key
		// gives exactly -1 or 1.
		if (Input.GetAxis("Horizontal") < -0.01 || Input.GetAxis("Horizontal") > 0.01)
			SetHorizontalAxis(Input.GetAxisRaw("Horizontal"));

		if (Input.GetAxis("Vertical") < -0.01 || Input.GetAxis("Vertical") > 0.01)
			SetVerticalAxis(Input.GetAxisRaw("Vertical"));

		if (Input.GetButtonDown("Fire1"))
		{
			SetActionButtonDown();
		}

		if (Input.GetButtonUp("Fire1"))
		{
			SetActionButtonUp();
		}
	}


    #region User Controleers

    public static void SetActionButtonDown()
	{
		Action = true;
	}

	public static void SetActionButtonUp()
	{
		Action = false;
	}

	public static bool GetActionButton()
	{
		return Action;
	}

	public static void SetHorizontalAxis(float Value)
	{
        HorizontalAxis = Value;
	}

	public static float GetHorizontalAxis()
	{
		return HorizontalAxis;
	}

	public static void SetVerticalAxis(float Value)
	{
		VerticalAxis = Value;
	}

	public static float GetVerticalAxis()
	{
		return VerticalAxis;
	}

	public static void SetCameraPos(Vector3 Value)
	{
		CameraPos = Value;
	}

	public static Vector3 GetCameraPos()
	{
		return CameraPos;
	}

    public static void Reset()
    {
        SetCameraPos(Vector3.zero);
        SetVerticalAxis(0);
        SetHorizontalAxis(0);
        SetActionButtonUp();
    }
	#endregion
}
