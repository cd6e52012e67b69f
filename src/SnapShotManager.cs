using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's undo history: one HistoryEntry per Recordable, and the current step.
/// </summary>
public class SnapShotManager : MonoBehaviour
{
    private List<HistoryEntry> Entries = new List<HistoryEntry>();
    private int Step;

    public bool UndoEnabled
    {
        get { return Step > 0; }
    }

    void Start()
    {
        foreach (Recordable recordable in FindObjectsOfType(typeof(Recordable)))
        {
            // The Recordable's Start may not have run yet, so its position is taken here, whatever RecordPosition says.
            recordable.SetPosition(recordable.transform.position);
            HistoryEntry entry = new HistoryEntry(recordable.transform);
            entry.AddHistory(new SnapShot(0, recordable));
            Entries.Add(entry);
        }
    }

    public void RecordSnapShot()
    {
        Step++;
        bool recorded = false;
        foreach (HistoryEntry entry in Entries)
        {
            Recordable recordable = entry.GetObjectTransform().GetComponent<Recordable>();
            recordable.Record();
            entry.AddHistory(new SnapShot(Step, recordable));
            if (entry.HasChanged(Step))
                recorded = true;
        }
        // Nothing changed since the last step, so this one doesn't count.
        if (!recorded)
            Step--;
    }

    public void Undo()
    {
        if (!UndoEnabled)
            return;

        foreach (HistoryEntry entry in Entries)
        {
            if (entry.HasChanged(Step))
            {
                SnapShot snapShot = entry.RestoreHistory();
                Recordable recordable = entry.GetObjectTransform().GetComponent<Recordable>();
                recordable.SetPosition(snapShot.GetPosition());
                recordable.SetStatus(snapShot.GetStatus());
                recordable.SetTimer(snapShot.GetTimer());
                recordable.Undo();
            }
        }
        Step--;
    }
}
