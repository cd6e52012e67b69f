/*
 * Teleports the player to Target while they are inside the trigger and press the action button,
 * playing a sound and briefly showing particles. Trigger stay and exit show and hide the action
 * button with icon 3; Start tints the third child's material with PortalColor.
 */
using UnityEngine;
public class Portal : MonoBehaviour
{
	public Color32 PortalColor = new Color32(135, 0, 47, 255);

	public Transform Target;

    public GameObject particles;

	private bool PlayerIn;

    private GameObject player;

	private LevelUI levelUI;

	private void Start()
	{
		levelUI = FindObjectOfType<LevelUI>();
		transform.GetChild(2).GetComponent<MeshRenderer>().material.color = PortalColor;
	}

	// Update is called once per frame
	void Update()
	{
		if (PlayerIn)
		{
			if (InputManager.GetActionButton())
			{
				// The action is cleared at once, so one press teleports only once even though
				// Update keeps checking.
				InputManager.SetActionButtonUp();
				GetComponent<AudioSource>().Play();
				player.transform.position = Target.position;
                particles.SetActive(true);
                // Particles are hidden again after 0.4 seconds.
                Invoke("DisabeParticles", 0.4f);
			}
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			PlayerIn = true;
            player = other.gameObject;
		}
	}

    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            levelUI.ShowActionButtonUI(true,3);
        }
    }

    private void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player")
		{
            levelUI.ShowActionButtonUI(false,3);
            PlayerIn = false;
		}
	}

    private void DisabeParticles()
    {
        particles.SetActive(false);
    }
}
