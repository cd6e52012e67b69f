/*
 * Pushes boxes and the player sideways while they stay in the trigger, left by default or right
 * when Reverse is set, which also fires the animator's Reverse trigger. The push is a fixed Speed
 * per trigger callback, not scaled by time.
 */
using UnityEngine;

public class OneWayPlatform : MonoBehaviour
{
	private Vector3 direction = -Vector3.right;
	public bool Reverse;
	public float Speed = 0.155f;

	void Start()
    {
        direction = -Vector3.right;
        if (Reverse)
        {
			GetComponent<Animator>().SetTrigger("Reverse");
			direction = Vector3.right;
        }
	}

	private void OnTriggerStay(Collider collider)
	{
		if (collider.GetComponent<BoxBehaviour>() != null || collider.gameObject.tag == "Player")
		{
			collider.transform.Translate(direction * Speed, Space.World);
		}
	}
}
