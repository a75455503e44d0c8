/*
 * Each frame, shows the music-on or music-off icon to match the global AudioListener.pause state
 * that ManagerController.Mute toggles.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{

    public ManagerController musicControl;


    public GameObject musicIconOn;
    public GameObject musicIconOff;


    void Update()
    {
        MusicControl();

    }


    void MusicControl()
    {
        if (AudioListener.pause)
        {
            musicIconOn.SetActive(false);
            musicIconOff.SetActive(true);
        }

        if (!AudioListener.pause)
        {
            musicIconOn.SetActive(true);
            musicIconOff.SetActive(false);
        }

    }
}
