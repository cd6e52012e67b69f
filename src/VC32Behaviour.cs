/*
 * Each physics step until the game is won, casts rays both ways along X from the capsule's centre.
 * When a ray hits an object tagged Player, it pulls that object toward this one and plays its
 * audio. Touching the player sets gameManager.Lose.
 */
using UnityEngine;

public class VC32Behaviour : MonoBehaviour
{
    private CapsuleCollider collider;
    private Vector3 Origin;
    public float Force = 3f;

    private void Start()
    {
        collider = GetComponent<CapsuleCollider>();
        // Origin is taken once at Start, so the rays keep starting there even if this object moves
        // later.
        Origin = transform.position + collider.center;
    }

    private void FixedUpdate()
    {
        if (!gameManager.Win)
            CheckBoxStatus();
    }

    private void CheckBoxStatus()
    {
        RaycastHit hit;
        // Layer mask 1 limits the ray to the Default layer, within 50 units. If the ray hits
        // nothing, the audio is left as it is.
        if (Physics.Raycast(Origin, Vector3.right, out hit, 50, 1))
        {
            if (hit.collider.tag == "Player")
            {
                // The player is to the +X side here, so subtracting moves it back toward this
                // object. With Force 3 and a 0.02 s step, that is 0.06 units per step.
                hit.collider.transform.position -= Vector3.right * Time.deltaTime * Force;
                if (!GetComponent<AudioSource>().isPlaying)
                    GetComponent<AudioSource>().Play();
            }
            else
                GetComponent<AudioSource>().Pause();
        }
        if (Physics.Raycast(Origin, -Vector3.right, out hit, 50, 1))
        {
            if (hit.collider.tag == "Player")
            {
                // This mirrors the +X case: a player on the -X side is pushed toward +X.
                hit.collider.transform.position += Vector3.right * Time.deltaTime * Force;
                if (!GetComponent<AudioSource>().isPlaying)
                    GetComponent<AudioSource>().Play();
            }
            else
                GetComponent<AudioSource>().Pause();
        }
    }

    void OnCollisionEnter(Collision other)  
    {
        if (other.gameObject.tag == "Player")
        {
            gameManager.Lose = true;
        }
    }

}
