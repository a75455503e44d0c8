/*
 * Finds the active object named SAVE at start and hides it once saveLoadColors reports saved.
 */
using UnityEngine;

public class GoForItPlay : MonoBehaviour
{
    public SaveLoadColors saveLoadColors;
    public GameObject save;

    void Start()
    {
        save = GameObject.Find("SAVE");
    }


    void Update()
    {
        if (saveLoadColors.saved == true)
        {
            save.SetActive(false);
        }
    }
}
