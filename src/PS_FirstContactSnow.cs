/*
 * Plays the particle system when a Player-tagged collider enters this trigger and stops it when
 * any collider leaves.
 */
using UnityEngine;

public class PS_FirstContactSnow : MonoBehaviour {


    public PlayerController player;
    ParticleSystem pSFirstContactSnow;

    void Start () {
        pSFirstContactSnow = GetComponent<ParticleSystem>();
        // Stopped at start so nothing shows before the first Player contact.
        pSFirstContactSnow.Stop();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player"  &&  !pSFirstContactSnow.isPlaying)
        {
            pSFirstContactSnow.Play();
        }
    }

    /// <summary>
    /// No tag check here, so any collider leaving the trigger ends the effect.
    /// </summary>
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col == null){ throw new System.ArgumentNullException("col"); }
        if (pSFirstContactSnow.isPlaying)
        {
            pSFirstContactSnow.Stop();
        }
    }

}
