/*
 * Stops any rigidbody entering the trigger by zeroing its linear and angular velocity, then holds
 * it kinematic for 0.1 seconds before handing it back to physics.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EdgeBehaviour : MonoBehaviour
{

    Rigidbody ObjectToStop;
    bool Stopper = true;

    void OnTriggerEnter(Collider collider)
    {

        ObjectToStop = collider.GetComponent<Rigidbody>();
        if (ObjectToStop)
        {
            ObjectToStop.velocity = Vector3.zero;
            ObjectToStop.angularVelocity = Vector3.zero;
            StartCoroutine(stop(ObjectToStop));
        }
    }

    /// <summary>
    /// Always sets isKinematic to false at the end, whatever it was before the body entered.
    /// </summary>
    IEnumerator stop(Rigidbody ObjectToStop)
    {
        ObjectToStop.isKinematic = true;
        yield return new WaitForSeconds(0.1f);
        ObjectToStop.isKinematic = false;
    }
}
