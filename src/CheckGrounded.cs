using UnityEngine;

/// <summary>
/// On the player's CheckGroundedOnOff child: its trigger sets grounded while it touches the level,
/// and the box, tube and upper snow-machine contacts while it touches them.
/// </summary>
public class CheckGrounded : MonoBehaviour
{
    public PlayerController player;

    void OnTriggerEnter2D(Collider2D col)
    {
        Contact(col, true);
    }

    void OnTriggerExit2D(Collider2D col)
    {
        Contact(col, false);
    }

    void Contact(Collider2D col, bool touching)
    {
        if (col.gameObject.tag == "LevelContact")
        {
            player.grounded = touching;
        }
        if (col.gameObject.tag == "box")
        {
            player.contactBox = touching;
        }
        if (col.gameObject.tag == "Tube")
        {
            player.contactTube = touching;
        }
        if (col.gameObject.tag == "MaquinaNieveSuperior")
        {
            player.contactMachineUp = touching;
        }
    }
}
