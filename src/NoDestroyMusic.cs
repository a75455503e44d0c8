/*
 * Keeps one "music"-tagged object alive across scenes, except that waking in any of seven named
 * scenes removes one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NoDestroyMusic : MonoBehaviour
{

    void Awake()
    {
        switch (SceneManager.GetActiveScene().name)
        {
            case "Worlds":
                // FindGameObjectWithTag returns a single tagged object, which may be this one or
                // an earlier survivor. Destroy only takes effect at the end of the frame.
                Destroy(GameObject.FindGameObjectWithTag("music"));
               
                break;

            case "Tutorial":
                Destroy(GameObject.FindGameObjectWithTag("music"));

                break;

            case "Amateur":
                Destroy(GameObject.FindGameObjectWithTag("music"));
              
                break;

            case "Rocky":
                Destroy(GameObject.FindGameObjectWithTag("music"));

                break;

            case "Pro":
                Destroy(GameObject.FindGameObjectWithTag("music"));
              
                break;

            case "Master":
                Destroy(GameObject.FindGameObjectWithTag("music"));

                break;

            case "Competition":
                Destroy(GameObject.FindGameObjectWithTag("music"));

                break;

        }
        

        // Objects already marked for destruction still count here, so in a listed scene where two
        // music objects exist, this copy destroys itself as well.
        GameObject[] objs = GameObject.FindGameObjectsWithTag("music");
        if (objs.Length > 1)
        {
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);
    }

}
