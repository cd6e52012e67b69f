/*
 * Opens and closes a laser platform on a timer. FixedUpdate counts TriggerTime down, and each time
 * the count drops below zero it restarts and IsOpen flips. The flip fires Open or Close on every
 * child Animator, and the collider on this object is turned off while open and back on while
 * closed.
 */
using UnityEngine;

public class LaserPlatformBehaviour : MonoBehaviour {

    Animator[] Animators;
    public float TriggerTime = 5;
    float tempTimer;
    bool IsOpen;
    void Start () {
        tempTimer = TriggerTime;
        Animators = GetComponentsInChildren<Animator>();
    }
    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed step. With TriggerTime 5 and a 0.02
        // s step, each flip comes after about 250 steps, and the first one opens the platform.
        tempTimer -= Time.deltaTime;
        if (tempTimer < 0)
        {
            tempTimer = TriggerTime;
            if (IsOpen)
            {
                Close();
                IsOpen = false;
            }
            else
            {
                Open();
                IsOpen = true;
            }
        }
    }
    void Open()
    {
        SetAnimatorsTrigger("Open");
        GetComponent<Collider>().enabled = false;
    }
    void Close()
    {
        SetAnimatorsTrigger("Close");
        GetComponent<Collider>().enabled = true;
    }
    void SetAnimatorsTrigger(string name)
    {
        foreach (Animator animator in Animators)
        {
            animator.SetTrigger(name);
        }
    }
}
