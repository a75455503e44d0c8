/*
 * Box version of the spin tracker. It uses the same state-to-flag mapping, but only while the
 * player touches a box or the upper machine and spin.spin is set. It reads the states 1nosebox,
 * 2BackCamBox, 3TailBox and 4FrontCamBox and writes animator parameters with a Box suffix. Changes
 * in the state name add to player.countBox, but the last-seen name is kept in the oldAnim reached
 * through player.position360, not on this object.
 */
using UnityEngine;

public class Position360Box : MonoBehaviour
{
    public Animator anim360Box;

    public GameObject Position0Box;
    public GameObject Position1Box;
    public GameObject Position11Box;
    public GameObject Position2Box;
    public GameObject Position22Box;
    public GameObject Position3Box;
    public GameObject Position4Box;
    public GameObject Position44Box;
    public GameObject Position5Box;
    public GameObject Position6Box;
    public GameObject Position66Box;

    public PlayerController player;

    public ElementoInteractivo3 spin;

    public bool oneNoseBox;
    public bool twoBackCamBox;
    public bool threeTailBox;
    public bool fourFrontCamBox;

    /// <summary>
    /// Written only inside the gated branch, so after contact ends it keeps the last box state
    /// name.
    /// </summary>
    public string currentAnimBox;

    private void Start()
    {
        anim360Box = GetComponent<Animator>();
    }

    private void Update()
    {
        Anim360BoxNoseDirection();
        CountAnimBox();

        anim360Box.SetBool("1nose360Box", oneNoseBox);
        anim360Box.SetBool("2backcam360Box", twoBackCamBox);
        anim360Box.SetBool("3tail360Box", threeTailBox);
        anim360Box.SetBool("4frontcam360Box", fourFrontCamBox);
    }

    private void Anim360BoxNoseDirection()
    {
        // Passes for either value of noseDirection; the contact and spin tests below are what gate
        // the update.
        if (player.noseDirection == true || player.noseDirection == false)
        {
            // Reads contactMachineUp, the flag the exit handlers clear, so leaving an upper snow
            // machine trigger stops these updates.
            if (player.contactBox || player.contactMachineUp)
            {
                if (spin.spin)
                {
                    // These names differ in case from the Position360 ones, and IsName matches
                    // exactly, so the animator's box states must use these spellings.
                    if (anim360Box.GetCurrentAnimatorStateInfo(0).IsName("1nosebox"))
                    {
                        oneNoseBox = true;
                        twoBackCamBox = false;
                        threeTailBox = false;
                        fourFrontCamBox = false;

                        // As in Position360, only the nose state sets preNoseDirection, and the
                        // tail state clears all three flags.
                        player.preNoseDirection = true;
                        player.backCamera = false;
                        player.frontCamera = false;
                        currentAnimBox = "1nosebox";
                    }

                    if (anim360Box.GetCurrentAnimatorStateInfo(0).IsName("2BackCamBox"))
                    {
                        oneNoseBox = false;
                        twoBackCamBox = true;
                        threeTailBox = false;
                        fourFrontCamBox = false;

                        player.preNoseDirection = false;
                        player.backCamera = true;
                        player.frontCamera = false;
                        currentAnimBox = "2BackCamBox";
                    }

                    if (anim360Box.GetCurrentAnimatorStateInfo(0).IsName("3TailBox"))
                    {
                        oneNoseBox = false;
                        twoBackCamBox = false;
                        threeTailBox = true;
                        fourFrontCamBox = false;

                        player.preNoseDirection = false;
                        player.backCamera = false;
                        player.frontCamera = false;
                        currentAnimBox = "3TailBox";
                    }

                    if (anim360Box.GetCurrentAnimatorStateInfo(0).IsName("4FrontCamBox"))
                    {
                        oneNoseBox = false;
                        twoBackCamBox = false;
                        threeTailBox = false;
                        fourFrontCamBox = true;

                        player.preNoseDirection = false;
                        player.backCamera = false;
                        player.frontCamera = true;
                        currentAnimBox = "4FrontCamBox";
                    }
                }
            }
        }
    }

    private void CountAnimBox()
    {
        // The compared name lives on another object, so any other writer of that oldAnim makes
        // this test true again. For example, oldAnim holding 3tail while currentAnimBox is
        // 3TailBox raises countBox by one and rewrites oldAnim.
        if (player.position360.oldAnim != currentAnimBox) 
        {
            player.countBox += 1;
            player.position360.oldAnim = currentAnimBox;
        }
    }

    /// <summary>
    /// Same tag handling as in Position360 and PlayerFrontAnimator.
    /// </summary>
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
