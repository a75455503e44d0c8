/*
 * Copies the player's contact state and the jump button's press state into two Animator bools
 * every frame. It also clears the player's contact flags when a tagged trigger is left.
 */
using UnityEngine;

public class PlayerBackAnimator : MonoBehaviour
{
    public PlayerController player;
    public ElementoInteractivo JumpButton;
    public Animator animator;

    public bool touchMaterial;
    public bool PressJump;
    void Start()
    {
        animator = GetComponent<Animator>();
        
    }



    // Update is called once per frame
    void Update()
    {
        
        // Together with the next line, this leaves touchMaterial equal to whether any of the three
        // contact flags is set. For example, a stored true with all flags false becomes true here
        // and false on the next line.
        touchMaterial = touchMaterial || player.contactBox || player.contactTube || player.playerContactMaqNievesSuperior ;
        touchMaterial = touchMaterial && (player.contactBox || player.contactTube || player.playerContactMaqNievesSuperior) ;

        if (JumpButton.press) {
            PressJump = true;
        }
        else
        {
            PressJump = false;
        }
        animator.SetBool("TouchMaterial", touchMaterial);
        animator.SetBool("PressJump", PressJump);

    }

    /// <summary>
    /// Each tag clears its own PlayerController field, and tags are matched by exact string.
    /// </summary>
    private void OnTriggerExit2D(Collider2D col)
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
