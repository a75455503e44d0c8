/*
 * Sets two animator bools each frame: whether the player touches a box, a tube or the upper snow
 * machine, and whether the jump element is pressed. Its trigger exits also clear the player's
 * contact flags by tag.
 */
using UnityEngine;

public class PlayerFrontAnimator : MonoBehaviour
{
    public PlayerController player;
    public ElementoInteractivo JumpButton;
    public Animator animator;
    public bool touchMaterial = false;
    public bool PressJump;

    void Start ()
    {
        animator = GetComponent<Animator>();
    }

    void Update()
    {
        // The OR followed by the AND leaves touchMaterial equal to the contact test each frame;
        // for example, true with no contact becomes true, then false.
        touchMaterial |= player.contactBox || player.contactTube || player.playerContactMaqNievesSuperior;
        touchMaterial &= player.contactBox || player.contactTube || player.playerContactMaqNievesSuperior;

        if (JumpButton.press)
        {
            PressJump = true;
        }
        else
        {
            PressJump = false;
        }

        animator.SetBool("TouchMaterial", touchMaterial);
        animator.SetBool("PressJump", PressJump);
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "box")
        {
            player.contactBox = false;
        }

        if (col.gameObject.tag == "Tube")
        {
            player.contactTube = false;
        }

        if (col.gameObject.tag == "MaquinaNieveSuperior")
        {
            player.contactMachineUp = false;
        }
    }
}
