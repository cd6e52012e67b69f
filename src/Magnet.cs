/*
 * Pulls a metal box into the magnet: entering the trigger takes the box from the player, freezes
 * its physics and starts an accelerating move to a point 2.8 units below the magnet. On arrival,
 * gameManager.AttachedBoxes is incremented and the magnet's collider is switched off, so it holds
 * one box at a time. Undo, called through Recordable, reverses the counter and restores both
 * colliders and the box's physics.
 */
using UnityEngine;

public class Magnet : MonoBehaviour, iUndo
{
    private bool attach;
    private Transform BoxTransform;
    private Vector3 MagnetPosition;
    private GameObject player;
    private GameObject MetalBox;
    private float speed;

    private void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        speed = 0;
        MagnetPosition = transform.position;
        MagnetPosition.y -= 2.8f;
    }

    private void Update()
    {
        if (attach)
        {
            // speed is the step distance per frame and grows by 3 per second of attaching, so the
            // box accelerates toward the magnet.
            speed += Time.deltaTime * 3;
            BoxTransform.position = Vector3.MoveTowards(BoxTransform.position, MagnetPosition, speed);

            // MoveTowards lands exactly on the target once the step covers the remaining distance,
            // so this exact comparison becomes true.
            if (MagnetPosition == BoxTransform.position)
            {
                attach = false;
                gameManager.AttachedBoxes++;
                GetComponent<Collider>().enabled = false;
            }
        }
    }

    private void OnTriggerEnter(Collider collider)
    {
        BoxBehaviour box = collider.GetComponent<BoxBehaviour>();
        if (box != null)
            if (box.BoxType == BoxBehaviour.Boxtype.Metal && !attach)
            {
                MetalBox = collider.gameObject;
                BoxTransform = collider.transform;
                attach = true;
                player.GetComponent<ThirdPersonCharacter>().detachBox();
                box.disconnect();

                // Marks the Recordable as changed, so this attachment takes part in the undo
                // history.
                GetComponent<Recordable>().SetStatus(true);

                collider.GetComponent<Rigidbody>().isKinematic = true;
                // The box becomes kinematic and loses its collider while it is moved, so physics
                // and other triggers leave it alone.
                collider.GetComponent<Collider>().enabled = false;
                GetComponent<AudioSource>().Play();
            }
    }

    public void Undo()
    {
        attach = false;
        gameManager.AttachedBoxes--;
        GetComponent<Collider>().enabled = true;
        MetalBox.GetComponent<Rigidbody>().isKinematic = false;
        MetalBox.GetComponent<Collider>().enabled = true;
        MetalBox = null;
    }
}
