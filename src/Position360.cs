/*
 * Drives a four-state spin animation and counts its state changes. Each frame while
 * player.spin360On is set, the name of layer 0's current state (1nose, 2backcam, 3tail, 4frontcam)
 * decides which of four flags is true and sets the player's direction and camera flags to match.
 * The flags then go back to the animator as parameters. Each change of that state name adds one to
 * player.count, and leaving box, tube or upper snow machine triggers clears the matching contact
 * flag.
 */
using UnityEngine;

public class Position360 : MonoBehaviour
{
    public Animator anim360;

    public GameObject OneNose;
    public GameObject TwoBackCam;
    public GameObject TreeTail;
    public GameObject FourFrontCam;

    public GameObject Position0;
    public GameObject Position1;
    public GameObject Position2;
    public GameObject Position3;
    public GameObject Position4;
    public GameObject Position5;
    public GameObject Position6;
    public GameObject Position7;
    public GameObject Position8;
    public GameObject Position9;
    public GameObject Position10;
    public GameObject Position11;

    public PlayerController player;
    public bool oneNose;
    public bool twoBackCam;
    public bool threeTail;
    public bool fourFrontCam;

    /// <summary>
    /// The last state name counted by CountAnim. Position360Box's counter also uses the oldAnim
    /// reached through player.position360.
    /// </summary>
    public string oldAnim = null;
    public string currentAnim;

    public ElementoInteractivo3 spin;

    private void Start()
    {
        anim360 = GetComponent<Animator>();
        oldAnim = null;
    }

    public void Update()
    {
        // The flags are refreshed before counting and before being sent, so the parameters set
        // this frame reflect the state read this frame.
        Anim360NoseDirection();
        CountAnim();

        anim360.SetBool("1nose360", oneNose);
        anim360.SetBool("2backcam360", twoBackCam);
        anim360.SetBool("3tail360", threeTail);
        anim360.SetBool("4frontcam360", fourFrontCam);
    }

    private void Anim360NoseDirection()
    {
        // This test holds for either value of noseDirection, so spin360On is the only real gate.
        if (player.noseDirection == true || player.noseDirection == false)
        {
            if (player.spin360On == true)
            {
                // The four checks are separate ifs, but the current state has only one name, so at
                // most one branch runs. If none matches, the flags keep last frame's values.
                if (anim360.GetCurrentAnimatorStateInfo(0).IsName("1nose"))
                {
                    oneNose = true;
                    twoBackCam = false;
                    threeTail = false;
                    fourFrontCam = false;

                    // Only the nose state sets preNoseDirection; the tail state clears all three
                    // player flags.
                    player.preNoseDirection = true;
                    player.backCamera = false;
                    player.frontCamera = false;
                    currentAnim = "1nose";
                }

                if (anim360.GetCurrentAnimatorStateInfo(0).IsName("2backcam"))
                {
                    oneNose = false;
                    twoBackCam = true;
                    threeTail = false;
                    fourFrontCam = false;

                    player.preNoseDirection = false;
                    player.backCamera = true;
                    player.frontCamera = false;
                    currentAnim = "2backcam";
                }

                if (anim360.GetCurrentAnimatorStateInfo(0).IsName("3tail"))
                {
                    oneNose = false;
                    twoBackCam = false;
                    threeTail = true;
                    fourFrontCam = false;

                    player.preNoseDirection = false;
                    player.backCamera = false;
                    player.frontCamera = false;
                    currentAnim = "3tail";
                }

                if (anim360.GetCurrentAnimatorStateInfo(0).IsName("4frontcam"))
                {
                    oneNose = false;
                    twoBackCam = false;
                    threeTail = false;
                    fourFrontCam = true;

                    player.preNoseDirection = false;
                    player.backCamera = false;
                    player.frontCamera = true;
                    currentAnim = "4frontcam";
                }
            }
        }
    }

    private void CountAnim()
    {
        // With oldAnim at 1nose, the states 1nose, 1nose, 2backcam over three frames raise count
        // once, on the third frame.
        if (oldAnim != currentAnim) 
        {
            player.count += 1;
            oldAnim = currentAnim;
        }
    }

    /// <summary>
    /// Clears the player contact flag that matches the exiting collider's tag; other tags are
    /// ignored.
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
