/*
 * Shows one child of Contents at a time as a tutorial page, starting at index 0. NextPage moves to
 * the next child, and on the last one the Next button is hidden and OK is shown. Pause and resume
 * are passed to the LevelUI found at Start.
 */
using ArabicSupport;
using UnityEngine;

public class TutorialBehaviour : MonoBehaviour
{
    private LevelUI levelUI;
    public Transform Contents;
    public GameObject Next;
    public GameObject OK;
    private int CurrentPageNumber;


    private void Start()
    {
        levelUI = GameObject.FindObjectOfType<LevelUI>();
        
        CurrentPageNumber = 0;
        UpdatePage();
    }

	private void ShowChild(int ChildIndex)
    {
        foreach (Transform child in Contents)
            child.gameObject.SetActive(false);
        // ChildIndex must be below Contents.childCount, or GetChild throws.
        Contents.GetChild(ChildIndex).gameObject.SetActive(true);
    }

    public void Destroy()
    {
        // This removes the whole root object, not just the object holding this component.
        Destroy(transform.root.gameObject);
    }

    public void ResumeGame()
    {
        levelUI.Resume();
    }

    public void PauseGame()
    {
        levelUI.Pause();
        levelUI.TriggerUI(string.Empty);

    }

    private void UpdatePage ()
    {
        ShowChild(CurrentPageNumber);
        if (CurrentPageNumber == Contents.childCount - 1)
        {
            Next.SetActive(false);
            OK.SetActive(true);
        }

	}

	public void NextPage()
    {
        CurrentPageNumber++;
        UpdatePage();
    }
}
