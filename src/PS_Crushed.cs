/*
 * Starts the particle system on crushed-level contact and stops it when horizontal speed is 2 or
 * less.
 */
using UnityEngine;

public class PS_Crushed : MonoBehaviour {

    public PlayerController player;
    ParticleSystem pSCrushed;

    void Start () {
        pSCrushed = GetComponent<ParticleSystem>();
    }
    void Update () {
        if(player.crushedLevelContact) { if (!pSCrushed.isPlaying)
        { pSCrushed.Play(); }}
    
        if(player.crushedLevelContact)
        {
            // A slow player gets Play and Stop in the same frame, and nothing here stops the
            // effect once contact ends.
            if(player.rb2d.velocity.x <= 2f)
            { if(pSCrushed.isPlaying) { pSCrushed.Stop(); } }
        }
    }
}
