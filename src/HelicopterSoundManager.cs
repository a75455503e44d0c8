using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HelicopterSoundManager : MonoBehaviour
{

    public PlayerController player;




    /// <summary>
    /// While helicopterTouch is false, a new StopAudioHelicopter starts every frame. The first one
    /// to finish stops the audio three seconds later; touching again stops the waiting ones.
    /// </summary>
    void Update()
    {
        if (!player.helicopterTouch)
        {
            GetComponent<AudioSource>().volume = 0.5f;
            StartCoroutine("StopAudioHelicopter");
            
        }
        else
        {
            StopCoroutine("StopAudioHelicopter");
        }
    }
    IEnumerator StopAudioHelicopter()
    {
        yield return new WaitForSeconds(3);
        GetComponent<AudioSource>().Stop();
    }
}
