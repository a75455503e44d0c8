/*
 * Keeps one "Respawn"-tagged object across scene loads, destroying this object when another
 * already exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NoDestroy : MonoBehaviour {

    
    void Awake()
    {
        GameObject[] objs = GameObject.FindGameObjectsWithTag("Respawn");
        if (objs.Length > 1)
        {
            Destroy(this.gameObject);
        }
           
        DontDestroyOnLoad(this.gameObject);
    }




}
