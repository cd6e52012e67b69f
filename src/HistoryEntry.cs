/*
 * Holds one Transform's undo stack of SnapShot values. AddHistory pushes a snapshot unless it
 * Equals the newest one, RestoreHistory pops and returns the new newest entry but never drops the
 * last one, and DeleteHistory keeps only the newest entry and resets its index to 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class HistoryEntry {

    Transform ObjectTransform;
    List<SnapShot> History = new List<SnapShot>();


    public HistoryEntry(Transform objectTransform)
    {
        SetObjectTransform(objectTransform);
    }

    public void SetObjectTransform(Transform objectTransform)
    {
        ObjectTransform = objectTransform;
    }
    public Transform GetObjectTransform()
    {
        return ObjectTransform;
    }

    public void AddHistory(SnapShot snapshot)
    {
        if (History.Count > 0)
        { 
            if (!History[History.Count - 1].Equals(snapshot))
            {
                History.Add(snapshot);
            }
        }
        else
        {
            History.Add(snapshot);
        }
    }

    public void DeleteHistory()
    {
        if (History.Count > 1)
        {
            History.RemoveRange(0, History.Count - 1);
            History[0].SetIndex(0);
        }
    }

    /// <summary>
    /// Reads the newest snapshot, so calling this or RestoreHistory on an empty history throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public bool HasChanged(int index)
    {
        if (History[History.Count - 1].GetIndex() == index)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// With three snapshots, the third is removed and the second returned; with one, it is returned
    /// and kept.
    /// </summary>
    public SnapShot RestoreHistory()
    {
        if (History.Count > 1)
        {
            History.RemoveAt(History.Count - 1);
            return History[History.Count - 1];
        }
        return History[0];
    }
}
