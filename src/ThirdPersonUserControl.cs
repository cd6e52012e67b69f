/*
 * Each physics step, while IsMovable is set, reads only the horizontal input axis, turns it into a
 * world-space move along X and passes it to ThirdPersonCharacter.Move. Once gameManager.Win is
 * true, it also turns the character toward -Z, whether or not it can move.
 */
using ArabicSupport;
using UnityEngine;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(ThirdPersonCharacter))]
public class ThirdPersonUserControl : MonoBehaviour
{
    private ThirdPersonCharacter m_Character; // A reference to the ThirdPersonCharacter on the object
    private Vector3 m_CamForward;             // The current m_CamForward direction of the camera
    private Vector3 m_Move;
    private bool action;
    [SerializeField] public bool IsMovable = true;
    private bool once = true;

    private void Start()
    {
        m_Character = GetComponent<ThirdPersonCharacter>();
    }

    private void FixedUpdate()
    {
        if (IsMovable)
        {
            // read inputs
            float h = InputManager.GetHorizontalAxis();
            // The forward input is held at zero, so the character only moves along the X axis.
            float v = 0;



            // calculate move direction to pass to character
            m_Move = v * Vector3.forward + h * Vector3.right;
            if (m_Move.magnitude == 0)
            {
                if (once)
                {
                    once = false;
                }
            }
            else
            {
                once = true;
            }
            // Move is called even when the input is zero, so the ground check, box check and
            // animator still update each step.
            m_Character.Move(m_Move);
        }
        if (gameManager.Win == true)
        {
            Quaternion wantedRotation = Quaternion.LookRotation(-Vector3.forward);
            // Slerp covers only part of the remaining angle each step, so the turn slows as it
            // nears -Z instead of snapping.
            transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * 2.0f);
        }


    }
}
