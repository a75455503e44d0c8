using UnityEngine;

/// <summary>
/// Follows the player at the offset the camera had when this script started.
/// </summary>
public class CameraController : MonoBehaviour
{
    public PlayerController player;

    private Vector3 offset;

    void Start()
    {
        offset = transform.position - player.transform.position;
    }

    // LateUpdate runs after the player has moved this frame.
    void LateUpdate()
    {
        transform.position = player.transform.position + offset;
    }
}
