using System;
using UnityEngine;


[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(CapsuleCollider))]
[RequireComponent(typeof(Animator))]

public class ThirdPersonCharacter : MonoBehaviour
{

    [SerializeField] float m_MovingTurnSpeed = 360;
    [SerializeField] float m_StationaryTurnSpeed = 180;
    [Range(1f, 4f)] [SerializeField] float m_GravityMultiplier = 2f;
    [SerializeField] float m_RunCycleLegOffset = 0.2f; //specific to the character in sample assets, will need to be modified to work with others
    [SerializeField] float m_MoveSpeedMultiplier = 1f;
    [SerializeField] float m_AnimSpeedMultiplier = 1f;
    [SerializeField] float m_GroundCheckDistance = 0.1f;
    [SerializeField] public Transform FrontCheck;
    [SerializeField] private AudioClip[] m_FootstepSounds;    // an array of footstep sounds that will be randomly selected from.
    public GameObject Shadow;
    Rigidbody m_Rigidbody;
    Animator m_Animator;
    bool m_IsGrounded;
    bool m_Box;
    bool m_IsMoving;
    float m_OrigGroundCheckDistance;
    const float k_Half = 0.5f;
    float m_TurnAmount;
    float m_ForwardAmount;
    Vector3 m_GroundNormal;
    CapsuleCollider m_Capsule;
    [HideInInspector] bool action;
    bool attach_box;
    private AudioSource m_AudioSource;
    private AudioSource box_audio;
    private short ActionButtonUIIndex;
    private LevelUI levelUI;
    private Transform box;


    void Start()
    {
        m_Animator = GetComponent<Animator>();
        m_Rigidbody = GetComponent<Rigidbody>();
        m_Capsule = GetComponent<CapsuleCollider>();

        // Physics may not tip the capsule or move it off the side-scrolling plane. Turning is done
        // only through transform.Rotate.
        m_Rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;

        // HandleAirborneMovement shrinks the check distance while rising, so the configured value
        // is kept here to restore when falling.
        m_OrigGroundCheckDistance = m_GroundCheckDistance;
        m_AudioSource = GetComponent<AudioSource>();
        levelUI = GameObject.FindObjectOfType<LevelUI>();
    }

    private void Update()
    {

        // The action toggle only flips while a crate is in front. The button is reset after each
        // toggle.
        if (m_Box && InputManager.GetActionButton())
        {
            action = !action;
            InputManager.SetActionButtonUp();
        }
    }

    public void Move(Vector3 move)
    {
        // convert the world relative moveInput vector into a local-relative
        // turn amount and forward amount required to head in the desired
        // direction.
        if (move.magnitude > 1f) move.Normalize();
        move = transform.InverseTransformDirection(move);
        CheckGroundStatus();
        Shadow.SetActive(m_IsGrounded);
        CheckBoxStatus();
        move = Vector3.ProjectOnPlane(move, m_GroundNormal);

        // The prompt index set here is read by CheckBoxStatus on the next Move, because
        // CheckBoxStatus already ran this call.
        if (m_Box && action)
        {
            attach_box = true;
            ActionButtonUIIndex = 2;
        }
        else
        {
            ActionButtonUIIndex = 1;
            attach_box = false;
        }

        m_TurnAmount = Mathf.Atan2(move.x, move.z);
        // While dragging a crate the character keeps its facing and only moves forward or back.
        if (attach_box)
            if (m_TurnAmount != 0)
                m_TurnAmount = 0;

        m_ForwardAmount = move.z;

        ApplyExtraTurnRotation();

        // apply different gravity when airborne
        if (!m_IsGrounded)
        {
            HandleAirborneMovement();
        }

        UpdateAnimator(move);
    }


    void UpdateAnimator(Vector3 move)
    {
        // update the animator parameters
        m_Animator.SetFloat("Forward", m_ForwardAmount, 0.1f, Time.deltaTime);
        m_Animator.SetFloat("Turn", m_TurnAmount, 0.1f, Time.deltaTime);
        m_Animator.SetBool("OnGround", m_IsGrounded);
        m_Animator.SetBool("Box", m_Box);
        m_Animator.SetBool("Grab_Box", attach_box);
        if (!m_IsGrounded)
        {
            m_Animator.SetFloat("Jump", m_Rigidbody.velocity.y);
        }

        // calculate which leg is behind, so as to leave that leg trailing in the jump animation
        // (This code is reliant on the specific run cycle offset in our animations,
        // and assumes one leg passes the other at the normalized clip times of 0.0 and 0.5)
        float runCycle =
            Mathf.Repeat(
                m_Animator.GetCurrentAnimatorStateInfo(0).normalizedTime + m_RunCycleLegOffset, 1);
        // For example, runCycle 0.3 with forward 0.8 gives 0.8, and runCycle 0.7 gives -0.8.
        float jumpLeg = (runCycle < k_Half ? 1 : -1) * m_ForwardAmount;
        if (m_IsGrounded)
        {
            m_Animator.SetFloat("JumpLeg", jumpLeg);
        }

        // the anim speed multiplier allows the overall speed of walking/running to be tweaked in the inspector,
        // which affects the movement speed because of the root motion.
        if (m_IsGrounded && move.magnitude > 0)
        {
            m_IsMoving = true;
            PlayFootStepAudio();
            m_Animator.speed = m_AnimSpeedMultiplier;
        }
        else
        {
            // prevent standing still from advancing the animation
            m_IsMoving = false;
            m_Animator.speed = 1;
        }
    }

    void HandleAirborneMovement()
    {
        // apply extra gravity from multiplier:
        Vector3 extraGravityForce = (Physics.gravity * m_GravityMultiplier) - Physics.gravity;
        m_Rigidbody.AddForce(extraGravityForce);

        // While rising, the ray is cut to 0.01 so the character is not reported grounded at
        // takeoff.
        m_GroundCheckDistance = m_Rigidbody.velocity.y < 0 ? m_OrigGroundCheckDistance : 0.01f;
    }

    void ApplyExtraTurnRotation()
    {
        // help the character turn faster (this is in addition to root rotation in the animation)
        float turnSpeed = Mathf.Lerp(m_StationaryTurnSpeed, m_MovingTurnSpeed, m_ForwardAmount);
        transform.Rotate(0, m_TurnAmount * turnSpeed * Time.deltaTime, 0);
    }

    public void OnAnimatorMove()
    {
        // we implement this function to override the default root motion.
        // this allows us to modify the positional speed before it's applied.
        if (m_IsGrounded && Time.deltaTime > 0)
        {
            Vector3 v = (m_Animator.deltaPosition * m_MoveSpeedMultiplier) / Time.deltaTime;

            // we preserve the existing y part of the current velocity.
            v.y = m_Rigidbody.velocity.y;
            m_Rigidbody.velocity = v;
        }
    }


    void CheckGroundStatus()
    {
        RaycastHit hitInfo;

        // 0.1f is a small offset to start the ray from inside the character
        // it is also good to note that the transform position in the sample assets is at the base of the character
        if (Physics.Raycast(transform.position + (Vector3.up * 0.1f), Vector3.down, out hitInfo, m_GroundCheckDistance))
        {
            m_GroundNormal = hitInfo.normal;
            m_IsGrounded = true;
            m_Animator.applyRootMotion = true;
        }
        else
        {
            m_IsGrounded = false;
            // Queued on every airborne check. The crate is only dropped if the character is still
            // airborne 0.1 s later, so brief bumps keep the grab.
            Invoke("detachBoxOnAir", .1f);
            m_GroundNormal = Vector3.up;
            // Without root motion in the air, OnAnimatorMove leaves the velocity to physics.
            m_Animator.applyRootMotion = false;
        }
    }

    public void AttachBox()
    {
        attach_box = true;
        m_Box = true;
        action = true;
    }

    public void detachBoxOnAir()
    {
        if (!m_IsGrounded)
            detachBox();
    }

    public void detachBox()
    {
        attach_box = false;
        m_Box = false;
        action = false;
        if (box != null)
        {
            box.GetComponent<BoxBehaviour>().DestroyJoint();
            box = null;
        }

    }

    private void PlayFootStepAudio()
    {
        if (!m_IsGrounded)
        {
            return;
        }
        // pick & play a random footstep sound from the array,
        // excluding sound at index 0
        if (!m_AudioSource.isPlaying)
        {
            // The int Range excludes its upper bound, so n is 1..Length-1. This needs at least two
            // clips. Swapping the chosen clip into slot 0 keeps it from repeating next time.
            int n = UnityEngine.Random.Range(1, m_FootstepSounds.Length);
            m_AudioSource.clip = m_FootstepSounds[n];
            // move picked sound to index 0 so it's not picked next time
            m_FootstepSounds[n] = m_FootstepSounds[0];
            m_FootstepSounds[0] = m_AudioSource.clip;
            // play the sound
            m_AudioSource.PlayOneShot(m_AudioSource.clip);
        }
    }

    public void DisableMovement()
    {
        GetComponent<ThirdPersonUserControl>().IsMovable = false;
        // Move stops being called while IsMovable is false, so the animator values are zeroed here
        // or they would stay at their last values.
        GetComponent<Animator>().SetFloat("Forward", 0);
        GetComponent<Animator>().SetFloat("Turn", 0);
        GetComponent<Animator>().SetBool("OnGround", true);
        detachBox();
    }

    public void EnableMovement()
    {
        GetComponent<ThirdPersonUserControl>().IsMovable = true;
        GetComponent<Rigidbody>().isKinematic = false;
    }

    private void CheckBoxStatus()
    {
        RaycastHit hit;


        var origin = transform.position + m_Capsule.center;
        var destination = FrontCheck.position;

        // The ray points from the capsule centre toward FrontCheck. Its length is FrontCheck's
        // local height.
        if (Physics.Raycast(origin, (destination - origin).normalized, out hit, FrontCheck.localPosition.y)
            && hit.collider.GetComponent<BoxBehaviour>() != null)
        {
            box = hit.collider.transform;
            box_audio = hit.collider.GetComponent<AudioSource>();
            m_Box = true;
            levelUI.ShowActionButtonUI(true, ActionButtonUIIndex);
            CheckAttachedBox(hit.collider.GetComponent<BoxBehaviour>());
            if (m_IsMoving)
            {
                if (!box_audio.isPlaying)
                    box_audio.Play();
            }
            else
                box_audio.Pause();
        }
        else
        {
            levelUI.ShowActionButtonUI(false, ActionButtonUIIndex);
            // Stepping away from a crate always releases it.
            detachBox();
            if (box_audio != null)
                box_audio.Pause();
        }
    }

    private void CheckAttachedBox(BoxBehaviour box)
    {
        // This runs every frame a crate is in front, so the joint follows attach_box.
        if (attach_box)
            box.connect(GetComponent<Rigidbody>());
        else
            box.disconnect();
    }
}
