using UnityEngine;

/// <summary>
/// A Recordable's position, status and timer at one undo step.
/// </summary>
public class SnapShot
{
    private int Index;
    private Vector3 Position;
    private bool Status;
    private float Timer;

    public SnapShot(int index, Recordable recordable)
    {
        Index = index;
        Position = recordable.GetPosition();
        Status = recordable.GetStatus();
        Timer = recordable.GetTimer();
    }

    public int GetIndex()
    {
        return Index;
    }

    public void SetIndex(int index)
    {
        Index = index;
    }

    public Vector3 GetPosition()
    {
        return Position;
    }

    public bool GetStatus()
    {
        return Status;
    }

    public float GetTimer()
    {
        return Timer;
    }

    /// <summary>
    /// Compares the state, not the index, so standing still adds no undo step (HistoryEntry).
    /// </summary>
    public override bool Equals(object obj)
    {
        SnapShot other = obj as SnapShot;
        if (other == null)
            return false;

        return Position == other.Position && Status == other.Status && Timer == other.Timer;
    }

    public override int GetHashCode()
    {
        // Leaves out the position, because Vector3's == is approximate.
        return Status.GetHashCode() ^ Timer.GetHashCode();
    }
}
