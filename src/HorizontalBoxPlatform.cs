/*
 * Moves a platform back and forth along x and carries a box or the player with it. While busy,
 * FixedUpdate snaps any Load onto the platform, casts a 1.1-unit ray ahead, moves at 2 units per
 * second and holds the Load with a FixedJoint. A ray hit stops the platform, flips its direction
 * and starts a StayTime countdown that is written to Recordable on each step. When the countdown
 * passes zero, it marks Recordable active and moves again, and Undo takes the countdown back from
 * Recordable.
 */
using UnityEngine;

public class HorizontalBoxPlatform : MonoBehaviour, iUndo {
    public float StayTime = 3.5f;
    public bool Reverse;

    Vector3 direction;
    bool busy;
    float tempspeed;
    bool Snap;
    Transform Load;
    float tempStayTime;

    Recordable recordable;

    void Start()
    {
        recordable = GetComponent<Recordable>();
        tempStayTime = StayTime;
        busy = true;

        if (Reverse)
            direction = -Vector3.right;
        else
            direction = Vector3.right;
    }

    void FixedUpdate()
    {
        if (busy)
        {
            SnapLoad();
            DetectPath();

            // Inside FixedUpdate, Time.deltaTime is the fixed step, so at 0.02 s the platform
            // moves 0.04 units per step.
            tempspeed = Time.deltaTime * 2;
            transform.Translate(direction * tempspeed);

            AttachLoad();
        }
        else
        {
            DetachLoad();
            tempStayTime -= Time.deltaTime;

            if (tempStayTime < 0)
            {
                recordable.SetStatus(true);

                tempspeed = 0;
                AttachLoad();
                tempStayTime = StayTime;
                busy = true;
            }
            
            recordable.SetTimer(tempStayTime);
        }
    }

    void SnapLoad()
    {
        if (Snap && Load != null)
        {
            // The position was just assigned, so the check passes and Snap clears on the same
            // step.
            Load.position = transform.position;
            if (transform.position == Load.position)
            {
                AttachLoad();
                Snap = false;
            }
        }
    }

    void OnTriggerStay(Collider collider)
    {
        // Runs on every physics step while the collider stays, so Snap is set again each time.
        if (collider.gameObject.GetComponent<BoxBehaviour>() != null || collider.gameObject.tag == "Player")
        {
            Load = collider.transform;
            Snap = true;
        }
    }

    void OnTriggerExit(Collider collider)
    {
        // Detaches whatever Load is current, whichever collider left.
        DetachLoad();
    }

    void DetectPath()
    {
        Debug.DrawRay(new Vector3(transform.position.x, transform.position.y - 0.25f, 0), direction * 1.1f);
        RaycastHit hit;
        // The ray starts 0.25 below the centre at z 0 and hits any collider within 1.1 units.
        if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y - 0.25f, 0), direction, out hit, 1.1f))
        {
            busy = false;
            SetDirection();
        }
    }

    void AttachLoad()
    {
        if (Load != null)
        {
            if (Load.tag == "Player")
                Load.GetComponent<ThirdPersonCharacter>().DisableMovement();
            else
                Load.GetComponent<BoxBehaviour>().disconnect();

            if (GetComponent<FixedJoint>() == null)
                gameObject.AddComponent(typeof(FixedJoint));

            GetComponent<FixedJoint>().connectedBody = Load.GetComponent<Rigidbody>();
            GetComponent<FixedJoint>().breakForce = Mathf.Infinity;
        }
    }

    void DetachLoad()
    {
        if (Load != null)
        {
            if (Load.tag == "Player")
                Load.GetComponent<ThirdPersonCharacter>().EnableMovement();

            if (GetComponent<FixedJoint>() != null)
                GetComponent<FixedJoint>().breakForce = 1;

            Load = null;
        }
    }

    void SetDirection()
    {
        if (direction.x > 0)
            direction = -Vector3.right;
        else
            direction = Vector3.right;
    }
    
    public void Undo()
    {
        tempStayTime = recordable.GetTimer();
        busy = true;
        DetachLoad();
    }
}
