/*
 * Shows the level exit once gameManager reports the level cleared, and ends the level when the
 * player walks into it. Update shows child 0, enables the trigger and plays its sound once per
 * cleared state, and hides both again otherwise. Touching the trigger scores the level, removes
 * the exit and starts a random dance.
 */
using UnityEngine;

public class LevelEnd : MonoBehaviour {

    GameObject data;
    new Collider collider;
    bool once = true;
    // Use this for initialization
    void Start()
    {
        data = transform.GetChild(0).gameObject;
        collider = GetComponent<Collider>();
    }
	
	void Update () {
		if(gameManager.LevelCleared)
        {
            if(once)
            {
                data.SetActive(true);
                collider.enabled = true;
                data.GetComponent<AudioSource>().Play();
                once = false;
            }
        }
        else
        {
            data.SetActive(false);
            once = true;
            collider.enabled = false;
        }
	}
    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "Player")
        {
            gameManager.CalculateScore();
            // Destroy takes effect at the end of the frame, so the lines below still run. Removing
            // this component also stops Update.
            Destroy(data);
            Destroy(this);
            collider.GetComponent<Animator>().SetTrigger("LevelEnd");
            // The integer overload excludes the upper bound, so DanceID is 1 to 11.
            int randomValue = Random.Range(1, 12);
            collider.GetComponent<Animator>().SetInteger("DanceID", randomValue);
            collider.GetComponent<Rigidbody>().isKinematic = true;
            collider.GetComponent<ThirdPersonUserControl>().IsMovable = false;
        }
    }
}
