using UnityEngine;

/// <summary>
/// On the level's main camera: follows the robot, pans with two fingers and zooms with the zoom
/// bar or a pinch.
/// </summary>
public class CameraMove : MonoBehaviour
{
    public bool FollowPlayer = true;
    // Distance from the robot's plane at zoom 0 and at zoom 1.
    public float NearestDistance = 8;
    public float FarthestDistance = 20;
    public float PanSpeed = 0.01f;

    private Transform Player;
    private bool Panning;
    private Vector3 PanStart;

    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void Update()
    {
        // Pixels moved since the pan gesture began; zero when there is none.
        Vector3 pan = InputManager.GetCameraPos();

        if (pan.x == 0 && pan.y == 0)
        {
            Panning = false;
        }
        else if (!Panning)
        {
            Panning = true;
            FollowPlayer = false;
            PanStart = transform.position;
        }

        if (FollowPlayer)
            transform.position = new Vector3(Player.position.x, Player.position.y, transform.position.z);
        else if (Panning)
            transform.position = new Vector3(PanStart.x + pan.x * PanSpeed, PanStart.y + pan.y * PanSpeed, transform.position.z);
    }

    public void ZoomCamera(float value)
    {
        Vector3 position = transform.position;
        position.z = Player.position.z - Mathf.Lerp(NearestDistance, FarthestDistance, value);
        transform.position = position;
    }
}
