/*
 * In LateUpdate, plays the particle system while the grounded player moves at x velocity 4 or more
 * with noseDirection false, and stops it otherwise or when crushed.
 */
using UnityEngine;

public class PS_SnowNoseMovement : MonoBehaviour {


    public PlayerController player;
    ParticleSystem pSNose;

	void Start () {
        pSNose = GetComponent<ParticleSystem>();
	}

    void LateUpdate () {
        if (player.rb2d.velocity.x >= 4.0f && player.grounded && !player.noseDirection)
        {
            if(!pSNose.isPlaying){pSNose.Play();}
        }  else 
            { if(pSNose.isPlaying) { pSNose.Stop();}}

        if(player.crushed){ if(pSNose.isPlaying) { pSNose.Stop(); } }

	}
}
