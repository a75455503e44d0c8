/*
 * Handles a second track: persists in the seven named scenes and, in any other scene, removes one
 * "music2"-tagged object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NoDestroyMusic2 : MonoBehaviour {


    void Awake()
    {
        switch (SceneManager.GetActiveScene().name)
        {
            case "Worlds":
                DontDestroyOnLoad(this.gameObject);

                break;

            case "Tutorial":
                DontDestroyOnLoad(this.gameObject);

                break;

            case "Amateur":
                DontDestroyOnLoad(this.gameObject);

                break;

            case "Rocky":
                DontDestroyOnLoad(this.gameObject);

                break;

            case "Pro":
                DontDestroyOnLoad(this.gameObject);

                break;

            case "Master":
                DontDestroyOnLoad(this.gameObject);

                break;

            case "Competition":
                DontDestroyOnLoad(this.gameObject);

                break;

            default:
                // Destruction is deferred to the end of the frame, so the marked object still
                // counts in the check below.
                Destroy(GameObject.FindGameObjectWithTag("music2"));
                break;
        }
        GameObject[] objs = GameObject.FindGameObjectsWithTag("music2");
        if (objs.Length > 1)
        {
            Destroy(this.gameObject);
        }

        // Reached even after Destroy(this.gameObject), because destruction is deferred; the object
        // is still removed at the end of the frame.
        DontDestroyOnLoad(this.gameObject);
    }
}
