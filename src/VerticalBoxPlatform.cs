/*
 * Drives a platform that steps 5 units up or down between levels, waits StayTime seconds at each
 * stop, then moves on, carrying a box or the player. Each physics step either advances toward
 * nextposition with growing speed or, once arrived, probes the surroundings with raycasts, picks
 * the next target and counts down the wait. A load entering the trigger is pulled to the platform
 * centre and pinned with a FixedJoint, then released on arrival or exit. The remaining wait is
 * mirrored into the Recordable so Undo can restore it and send the platform back to its last stop.
 */
using UnityEngine;

public class VerticalBoxPlatform : MonoBehaviour, iUndo {
    private enum Direction { Forward, Backward }
    private Direction direction;
    public float StayTime = 3.5f;
    /// <summary>
    /// Current direction, true meaning down; UpdatePos keeps it until the way ahead is blocked,
    /// then flips it.
    /// </summary>
    public bool Reverse;
    private Vector3 nextposition;
    /// <summary>
    /// True while travelling toward nextposition, false while waiting at a stop.
    /// </summary>
    private bool busy;
    /// <summary>
    /// Distance covered per physics step; it grows each step and is zeroed on arrival, so every
    /// move starts slowly.
    /// </summary>
    private float tempspeed;
    private bool Lockload;
    private bool UpAvailable;
    private bool DownAvailable;
    private bool Snap;
    private Transform Load;
    private float tempStayTime;
    /// <summary>
    /// Last completed stop, the target Undo returns to.
    /// </summary>
    private Vector3 LastKnownPos;

    Recordable recordable;

    // Use this for initialization
    void Start () {
        recordable = GetComponent<Recordable>();
        tempStayTime = StayTime;
        DetectFloors();

        // Starting busy sends the first FixedUpdate straight into moving toward the target
        // UpdatePos picks; with no level found, that target is the current position and the
        // platform settles at once.
        LastKnownPos = nextposition = transform.position;
        busy = true;
        UpdatePos();
    }
	
	void FixedUpdate () {        
        if (busy)
        {           
            // On arrival the next target is chosen immediately but only used after the wait.
            if (nextposition == transform.position)
            {
                tempspeed = 0;
                LastKnownPos = transform.position;
                DetectFloors();
                UpdatePos();
                busy = false;
                Lockload = false;
                DetachLoad();
            }
            else
            {
                // In FixedUpdate Time.deltaTime is the fixed step, so at 0.02 s the step grows by
                // 0.001 per tick and a 5-unit move takes about 100 ticks, since 0.001 × 100 × 101
                // / 2 ≈ 5.
                tempspeed += Time.deltaTime * 0.05f;

                transform.position = Vector3.MoveTowards(transform.position, nextposition, tempspeed);
                SnapLoad();
            }

        }
        else
        {
            tempStayTime -= Time.deltaTime;
            if (tempStayTime < 0)
            {
                recordable.SetStatus(true);
                busy = true;
                Lockload = true;
                tempStayTime = StayTime;

                if (Load != null)
                {                                        
                    // The load is placed exactly on the platform before pinning, so it does not
                    // ride offset.
                    Load.position = transform.position;                  
                }
                AttachLoad();
            }

            // Runs every waiting step, so the Recordable always holds the current remaining time
            // for Undo.
            recordable.SetTimer(tempStayTime);
        }
    }

    /// <summary>
    /// While moving, pulls an unpinned load toward the platform centre at 0.5 units per second and
    /// pins it once both positions coincide.
    /// </summary>
    private void SnapLoad()
    {
        if(Snap)
        {
            if(Load!=null)
            {                
                Load.position = Vector3.MoveTowards(Load.position, transform.position, Time.fixedDeltaTime* 0.5f);
                if(transform.position == Load.position)
                {                    
                    AttachLoad();
                    Snap = false;
                }
            }
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.GetComponent<BoxBehaviour>() != null || collider.gameObject.tag=="Player")
        {
            Load = collider.transform;            
            Snap = true;
        }
    }

    /// <summary>
    /// Repeats the enter check each physics step, so a load still inside after DetachLoad cleared
    /// it is taken up again.
    /// </summary>
    void OnTriggerStay(Collider collider)
    {
        if (collider.gameObject.GetComponent<BoxBehaviour>() != null ||collider.gameObject.tag=="Player")
        {
            Load = collider.transform;            
            Snap = true;
        }
    }

    void OnTriggerExit(Collider collider)
    {                
        DetachLoad();
    }

    /// <summary>
    /// Freezes the player's movement or calls disconnect on a box, then reuses or adds one
    /// FixedJoint with unlimited break force. A non-player load is only set when it has a
    /// BoxBehaviour, which the else branch relies on.
    /// </summary>
    private void AttachLoad()
    {
        if (Load != null)
        {
            if (Load.tag=="Player")
            {
                Load.GetComponent<ThirdPersonCharacter>().DisableMovement();
            }
            else
            {
                Load.GetComponent<BoxBehaviour>().disconnect();
            }

            if (GetComponent<FixedJoint>() == null)
            {
                gameObject.AddComponent(typeof(FixedJoint));
            }


            GetComponent<FixedJoint>().connectedBody = Load.GetComponent<Rigidbody>();
            GetComponent<FixedJoint>().breakForce = Mathf.Infinity;
        }
    }

    private void DetachLoad ()
    {
        if (Load != null)
        {
            if (Load.tag=="Player")
            {
                Load.GetComponent<ThirdPersonCharacter>().EnableMovement();
            }

            if (GetComponent<FixedJoint>() != null)
            {
                
                // A break force of 1 lets physics break the joint under almost any force; until
                // then AttachLoad reuses this joint.
                GetComponent<FixedJoint>().breakForce = 1;                                
            }
            Load = null;
        }        
    }

    private void move(float TargetLevel)
    {
        nextposition = transform.position;

        nextposition.y = TargetLevel;
    }    

    /// <summary>
    /// Keeps the current direction while the next level that way exists, else turns. Trace: at the
    /// bottom only up is free, so it rises; passing a middle level with both free, it keeps its
    /// direction; at the top only down is free, so Reverse becomes true; back at the bottom the
    /// last branch turns it up again.
    /// </summary>
    private void UpdatePos()
    {
        if (UpAvailable == true && Reverse == false)
        {
            Reverse = false;
        }
        else if (DownAvailable == true)
        {
            Reverse = true;
        }else if(UpAvailable == false && DownAvailable == false)
        {
            // With no level either way the target is the current position, so after the wait the
            // platform arrives at once and probes again.
            move(transform.position.y);
            return;
        }
        else
        {
            Reverse = false;
        }

        if (Reverse == true)
        {
            move(transform.position.y - 5);
        }
        else
        {
            move(transform.position.y + 5);
        }
    }

    /// <summary>
    /// Both flags start false, so a level counts only when its probe finds something. Upward, a
    /// 2-unit ray from 4 above must hit nothing and a 2.5-unit ray left or right at 4.8 above must
    /// hit something; downward mirrors this at -4 and -5.2. For y = 10 the up probes cover 14 to 16
    /// and sideways at 14.8. Rays start at z = 0 whatever the platform's z.
    /// </summary>
    private void DetectFloors()
    {
        UpAvailable = false;
        DownAvailable = false;

        RaycastHit hit;
        if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y +4 , 0), Vector3.up, out hit, 2))
        {
            UpAvailable = false;
        } else if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y + 4.8f, 0), -Vector3.right, out hit, 2.5f) || Physics.Raycast(new Vector3(transform.position.x, transform.position.y + 4.8f, 0), Vector3.right, out hit, 2.5f))
        {
            UpAvailable = true;
        }

        if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y - 4f, 0), -Vector3.up, out hit, 2))
        {
            DownAvailable = false;
        }
        else if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y - 5.2f, 0), -Vector3.right, out hit, 2.5f) || Physics.Raycast(new Vector3(transform.position.x, transform.position.y - 5.2f, 0), Vector3.right, out hit, 2.5f))
        {
            DownAvailable = true;
        }
    }

    /// <summary>
    /// Heads back to the last stop from wherever the platform is, restores the wait saved in the
    /// Recordable and releases the load.
    /// </summary>
    public void Undo()
    {
        
        nextposition = LastKnownPos;
        busy = true;
        tempStayTime = recordable.GetTimer();
        
        DetachLoad();
    }
}
