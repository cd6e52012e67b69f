/*
 * Turret enemy that casts rays left and right from its collider centre and, while it sees the
 * player, counts down and fires the animator's Shoot trigger. Shoot relaunches each rocket whose
 * side saw the player from its starting position. The countdown is stored in Recordable before
 * each decrement, so Undo can restore it. Touching the turret sets gameManager.Lose.
 */
using UnityEngine;

public class RB11Behaviour : MonoBehaviour, iUndo
{
    private CapsuleCollider collider;
    public GameObject RightRocket;
    public GameObject LeftRocket;
    public float ShootPeriod;
    private float temptimer;
    public float InitialWaitTime = 10;

    private Vector3 RightRocketInitPos;
    private Vector3 LeftRocketInitPos;
    private Recordable recordable;
    private Vector3 Origin;
    bool ShootLeftRocket, ShootRightRocket;


    // Use this for initialization
    void Start()
    {
        collider = GetComponent<CapsuleCollider>();

        // Collider centre in world space; it is fixed at Start, so the rays come from where the
        // turret started.
        Origin = transform.position + collider.center;

        RightRocketInitPos = RightRocket.transform.position;
        LeftRocketInitPos = LeftRocket.transform.position;
        temptimer = 2;
        recordable = GetComponent<Recordable>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (!gameManager.Win)
        {
            DetectRoBox();
        }
    }

    private void DetectRoBox()
    {
        RaycastHit hit;
        // Checks up to 50 units against layer mask 1, the first layer only; a hit counts only when
        // it is tagged Player.
        if (Physics.Raycast(Origin, Vector3.right, out hit, 50, 1))
        {
            if (hit.collider.tag == "Player")
            {
                ShootRightRocket = true;
                Standby();
            }
        }
        if (Physics.Raycast(Origin, -Vector3.right, out hit, 50, 1))
        {
            if (hit.collider.tag == "Player")
            {
                ShootLeftRocket = true;
                Standby();
            }
        }
    }

    /// <summary>
    /// The first shot comes after 2 seconds of detection and then every ShootPeriod seconds.
    /// Standby runs once for each side that sees the player, so seeing the player on both sides
    /// counts down twice per step.
    /// </summary>
    public void Standby()
    {
        // Recorded before the decrement, so an undo returns the timer to its value before this
        // step.
        recordable.SetTimer(temptimer);
        temptimer -= Time.deltaTime;
        if (temptimer < 0)
        {
            GetComponent<Animator>().SetTrigger("Shoot");
            temptimer = ShootPeriod;
        }
    }

    /// <summary>
    /// Each flagged rocket is deactivated, moved back to its start position and activated again,
    /// and its flag is cleared, so it launches only after a new detection.
    /// </summary>
    public void Shoot()
    {
        if (ShootRightRocket)
        {
            RightRocket.SetActive(false);
            RightRocket.transform.position = RightRocketInitPos;
            RightRocket.SetActive(true);
            ShootRightRocket = false;
        }
        if (ShootLeftRocket)
        {
            LeftRocket.SetActive(false);
            LeftRocket.transform.position = LeftRocketInitPos;
            LeftRocket.SetActive(true);
            ShootLeftRocket = false;
        }
    }

    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player")
        {
            gameManager.Lose = true;
        }
    }

    public void Undo()
    {
        temptimer = recordable.GetTimer();
    }
}
