/*
 * Opens a door through its animator: Pushed is true while a box or the player stays in the trigger
 * and false once that collider leaves.
 */
using UnityEngine;

public class DoorBehaviour : MonoBehaviour
{
    public GameObject DoorBase;
    public Animator DoorAnimator;
    public Color32 DoorColor = new Color32(0, 39, 73, 255);


    void Start()
    {
    }
    void OnTriggerStay(Collider collider)
    {
        if (collider.GetComponent<BoxBehaviour>() != null || collider.gameObject.tag == "Player")
        {
            DoorAnimator.SetBool("Pushed", true);
        }
    }

    /// <summary>
    /// One qualifying collider leaving clears Pushed even if another is still inside; OnTriggerStay
    /// sets it again on the next physics step.
    /// </summary>
    void OnTriggerExit(Collider collider)
    {
        if (collider.GetComponent<BoxBehaviour>() != null || collider.gameObject.tag == "Player")
        {
            DoorAnimator.SetBool("Pushed", false);
        }
    }
}
