/*
 * For a full-game player, moves each tutorial page under this object and destroys it; otherwise
 * destroys only this component and leaves the pages alone.
 */
using UnityEngine;

public class DestroyEnergyTutorial : MonoBehaviour
{
    public GameObject[] pages;

    void Awake()
    {
        if (gameManager.FullGame)
        {
            foreach (GameObject p in pages)
            {
                p.transform.SetParent(transform);
                Destroy(p);
            }
        }
        else
            Destroy(this);
    }
}
