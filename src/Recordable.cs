/*
 * Holds undo data for one object: an optional saved position, a timer value and a status flag
 * written by behaviours such as Magnet and RB11Behaviour. Undo restores the position when
 * RecordPosition is set, then calls Undo on every iUndo component on the same object.
 */
using UnityEngine;

public class Recordable : MonoBehaviour
{
    private bool Status;
    public bool RecordPosition;
    private bool DelayHistory;
    private float Timer;
    private Vector3 Position;

    // Use this for initialization
    void Start()
    {
        Status = false;
        Timer = 0;
        // Starts at the spawn position, so an undo before any Record returns the object there.
        Position = transform.position;
    }

    public void Record()
    {
        if (RecordPosition)
        {
            // The saved position changes only when RecordPosition is set.
            SetPosition(transform.position);
        }
    }

    public void Undo()
    {
        if (RecordPosition)
        {
            transform.position = GetPosition();
        }
        // Every iUndo on this object restores its own state, such as a magnet's attachment or a
        // turret's timer.
        iUndo[] undo = GetComponents<iUndo>();
        foreach (iUndo us in undo)
        {
            us.Undo();
        }
    }

    public void SetTimer(float value)
    {
        Timer = value;
    }

    public float GetTimer()
    {
        return Timer;
    }

    public void SetPosition(Vector3 value)
    {
        Position = value;
    }

    public Vector3 GetPosition()
    {
        return Position;
    }

    public void SetStatus(bool value)
    {
        Status = value;
    }

    public bool GetStatus()
    {
        return Status;
    }
}
