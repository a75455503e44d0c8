/*
 * Plays this object's sound before switching scenes, and toggles a global pause of all audio for
 * muting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ManagerController : MonoBehaviour {


    



    public void ChangeScene(string name)
    {
        GetComponent<AudioSource>().Play();
        print("Cambiando a la escena " +  name);
        SceneManager.LoadScene(name);
    }

    public void Mute()
    {
       AudioListener.pause = !AudioListener.pause;
    }
}
