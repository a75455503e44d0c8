/*
 * Runs a second particle system on the same rule: it plays at x velocity 6 or more while grounded
 * and in a Pushing, Push2 or PushingTail state.
 */
using UnityEngine;

public class PS_moving2 : MonoBehaviour {

    public PlayerController player;
    ParticleSystem pSMoving2;

    void Start () {
        pSMoving2 = GetComponent<ParticleSystem>();
    }

    void Update () {
        // Speed under 6 or leaving the ground stops it, whatever the animation state.
        if (player.rb2d.velocity.x >= 6.0f && player.grounded)
        {
            if( player.anim.GetCurrentAnimatorStateInfo(0).IsName(
                    "Pushing") || player.anim.GetCurrentAnimatorStateInfo(0).IsName("Push2") 
                               || player.anim.GetCurrentAnimatorStateInfo(0).IsName("PushingTail")  )
            { if(!pSMoving2.isPlaying) {pSMoving2.Play(); } }
        }
        else
        { if(pSMoving2.isPlaying) { pSMoving2.Stop(); } }

        // Checked last, so a crushed player ends the frame with it stopped even after a Play
        // above.
        if(player.crushed){ if(pSMoving2.isPlaying) { pSMoving2.Stop(); } }
    }
}
