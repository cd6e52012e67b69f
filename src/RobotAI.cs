/*
 * Each frame, casts two rays from the box collider's centre along the object's local x axis to
 * sense obstacles ahead (-right) and behind (+right), and sets Animator flags from the result. A
 * Player hit by the front ray sets gameManager.Lose. Afterwards the object is pinned near the z =
 * 0 plane.
 */
using UnityEngine;

public class RobotAI : MonoBehaviour
{
    private BoxCollider box_collider;

    private bool frontBlock, backBlock;

    /// <summary>
    /// Maximum length of both rays, in world units.
    /// </summary>
    public float DetectionDistance = 1.0f;
    // Use this for initialization
    void Start ()
    {
        // CheckPath depends on this collider and reads it every frame.
        box_collider = GetComponent<BoxCollider>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        CheckPath();
	}

    void CheckPath()
    {
        RaycastHit hit;
        Vector3 head_pos = transform.position  + box_collider.center;
        
        if (Physics.Raycast(head_pos, -transform.right, out hit, DetectionDistance))
        {
            // Trigger colliders are still hit but do not count as blocking.
            frontBlock = !hit.collider.isTrigger;

            if (hit.collider.tag == "Player")
            {
                gameManager.Lose = true;
            }
        }
        else
            frontBlock = false;

        if (Physics.Raycast(head_pos, transform.right, out hit, DetectionDistance))
        {
            backBlock = !hit.collider.isTrigger;
        }
        else
            backBlock = false;

        // Blocked on both sides sets Idle, blocked only in front sets Rotate, and any other case
        // clears both flags.
        if (backBlock && frontBlock)
            GetComponent<Animator>().SetBool("Idle", true);
        else if (frontBlock)
            GetComponent<Animator>().SetBool("Rotate", true);
        else
        {
            GetComponent<Animator>().SetBool("Rotate", false);
            GetComponent<Animator>().SetBool("Idle", false);
        }

        // Drift beyond 0.1 from z = 0 snaps z back to zero and also resets the y rotation.
        if (transform.position.z > 0.1 || transform.position.z < -0.1)
        {
            Vector3 pos = transform.position;
            pos.z = 0;
            transform.position = pos;

            Vector3 rot = transform.eulerAngles;
            rot.y = 0;
            transform.eulerAngles = rot;
        }
    }
   
}
