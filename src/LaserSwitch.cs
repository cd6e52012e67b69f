/*
 * Lets the player switch off a laser with the action button while standing in this object's
 * trigger, and reverses that on Undo. The trigger callbacks track the player and show the
 * action-button prompt. Update starts the switch sequence once and freezes player control. After
 * that it eases the player into line with the switch each frame until CleanUp or Undo clears turn.
 */
using UnityEngine;

public class LaserSwitch : MonoBehaviour,iUndo {

    public GameObject laser;
    public Color32 LaserColor = Color.red;
    public MeshRenderer[] ObjectsToRecolor;
    bool turn;
    Vector3 Currentpos;
    GameObject player;
    bool PlayerIn;
    bool Opened;
    LevelUI levelUI;
	// Use this for initialization
	void Start () {
        levelUI = FindObjectOfType<LevelUI>();
        foreach (MeshRenderer meshRenderer in ObjectsToRecolor)
        {
            // Reading .material gives each renderer its own material instance, so only these
            // objects take LaserColor.
            meshRenderer.material.color = LaserColor;
        }
    }
	
	// Update is called once per frame
	void Update () {
		
        if (turn)
        {
            // Moves the player at 3 units per second toward Currentpos while the rotation eases
            // toward identity at a rate of deltaTime times 8.
            player.transform.position = Vector3.MoveTowards(player.transform.position, Currentpos, (Time.deltaTime * 3));
            player.transform.rotation = Quaternion.Lerp(player.transform.rotation, Quaternion.identity, Time.deltaTime * 8);
        }
        // The !turn check makes a held or repeated press start the sequence only once, until
        // CleanUp or Undo clears turn.
        if (PlayerIn&&InputManager.GetActionButton()&&!turn)
        {
            turn = true;
            player.GetComponent<ThirdPersonUserControl>().IsMovable = false;
            player.GetComponent<Animator>().SetFloat("Forward", 0);
            player.GetComponent<Animator>().SetFloat("Turn", 0);
            player.GetComponent<Animator>().SetTrigger("Switch");
            GetComponent<Recordable>().SetStatus(true);
            GetComponent<Animator>().SetTrigger("Open");
            laser.GetComponent<Animator>().SetTrigger("Open");
            GetComponent<Collider>().enabled = false;
            Currentpos = player.gameObject.transform.position;
            // Keeps the player's y and z but takes the switch's x, so the player is only drawn
            // sideways into line with it.
            Currentpos.x = transform.position.x;
            // Marks the action button as released so the same press is not read again on a later
            // frame.
            InputManager.SetActionButtonUp();
            laser.GetComponent<Collider>().enabled = false;
            Opened = true;
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            PlayerIn = true;
            player = other.gameObject;
        }
    }
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            levelUI.ShowActionButtonUI(true, 0);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            player = null;
            levelUI.ShowActionButtonUI(false, 0);
            PlayerIn = false;
        }
    }
    public void CleanUp()
    {
        turn = false;
        player.GetComponent<ThirdPersonUserControl>().IsMovable = true;
        PlayerIn = false;
    }
    public void PlayAudio()
    {
        GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Acts only after the switch was used. It replays Close on both animators, turns both
    /// colliders back on, returns control to a player still inside the trigger, and clears all
    /// three flags.
    /// </summary>
    public void Undo()
    {
        if (Opened)
        {
            GetComponent<Animator>().SetTrigger("Close");
            laser.GetComponent<Animator>().SetTrigger("Close");
            laser.GetComponent<Collider>().enabled = true;
            GetComponent<Collider>().enabled = true;
            if (player != null)
                player.GetComponent<ThirdPersonUserControl>().IsMovable = true;
            turn = false;
            PlayerIn = false;
            Opened = false;
        }
    }
}
