/*
 * Plays the particle system while the grounded player has x velocity of at least 4 and
 * noseDirection true, and stops it otherwise or when crushed.
 */
using UnityEngine;

public class PS_SnowTailMovement : MonoBehaviour {

    public PlayerController player;
    public ElementoInteractivo2 flip;
    ParticleSystem pS;

    void Start () {
        pS = GetComponent<ParticleSystem>();
    }
    void Update () {
        if (player.rb2d.velocity.x >= 4.0f && player.grounded 
            && player.noseDirection)
        {
            if(!pS.isPlaying){pS.Play();}
        }  else 
            { if(pS.isPlaying) { pS.Stop();}}

        if (player.crushed) { if (pS.isPlaying) { pS.Stop(); } }

    }
}
