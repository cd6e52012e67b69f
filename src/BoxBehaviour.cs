using UnityEngine;

public class BoxBehaviour : MonoBehaviour
{
    // Magnets pull only metal boxes.
    public enum Boxtype { Normal, Metal }

    public Boxtype BoxType;

    /// <summary>
    /// Called every frame while the robot holds the box. The single FixedJoint is added once and
    /// then reused.
    /// </summary>
    public void connect(Rigidbody body)
    {
        if (GetComponent<FixedJoint>() == null)
            gameObject.AddComponent(typeof(FixedJoint));

        GetComponent<FixedJoint>().connectedBody = body;
    }

    /// <summary>
    /// Called every frame while the robot doesn't hold the box, and by Magnet and the platforms
    /// before they take it.
    /// </summary>
    public void disconnect()
    {
        DestroyJoint();
    }

    public void DestroyJoint()
    {
        if (GetComponent<FixedJoint>() != null)
            Destroy(GetComponent<FixedJoint>());
    }
}
