/*
 * Sets gameManager.Lose when a collider whose name does not start with Rocket enters this trigger.
 */
using UnityEngine;

public class KillZone : MonoBehaviour {
    void Start () {
	
	}
	
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (!other.name.StartsWith("Rocket"))
        {
            gameManager.Lose = true;
        }
    }

    public void DestroyGameObject()
    {
        Destroy(gameObject);
    }
}
