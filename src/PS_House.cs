/*
 * Stops the particle system at start and plays it once a Player-tagged collider enters the
 * trigger; nothing here stops it again.
 */
using UnityEngine;

public class PS_House : MonoBehaviour {

    public PlayerController player;
    ParticleSystem pSHouse;

    
    void Start () {
        pSHouse = GetComponent<ParticleSystem>();
        pSHouse.Stop();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player" && !pSHouse.isPlaying)
        {pSHouse.Play();}
    }

}
