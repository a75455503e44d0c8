/*
 * Plays the attached particle system while the player has a camera or body flag set and touches a
 * box, tube or upper machine, and stops it otherwise.
 */
using UnityEngine;

public class PS_Box : MonoBehaviour {

    public PlayerController player;
    ParticleSystem pSBox;

    void Start () {
        pSBox = GetComponent<ParticleSystem>();
    }
    void Update () {
        if((player.backCamera || player.frontCamera || player.body) &&
          (player.contactBox || player.contactTube || player.contactMachineUp))    {
            if (!pSBox.isPlaying) { pSBox.Play(); }
        }
        else {
            if (pSBox.isPlaying) { pSBox.Stop(); }
        }

        // Runs after the check above, so with noseDirection false the effect always ends stopped.
        if (!player.noseDirection){ pSBox.Stop(); }
    }
}
