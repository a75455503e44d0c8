/*
 * Sets receptionMidle when this trigger enters a LevelContact collider, but only after it has left
 * some collider at least once. While any collider stays overlapped, each physics step starts a
 * coroutine that clears the flag one second later, and any exit clears it at once.
 */
using System.Collections;
using UnityEngine;

public class ReceptionMidleContactPs : MonoBehaviour
{
    public PlayerController player;
    public bool receptionMidle;
    bool checkBeforeMidle;

    private void Start()
    {
        player = GetComponentInParent<PlayerController>();
        checkBeforeMidle = false;
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "LevelContact")
        {
            if (checkBeforeMidle == true)
            {
                receptionMidle = true;
            }
        }
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col == null)
        {
            throw new System.ArgumentNullException("col");
        }
        // The coroutine is started by its string name, so renaming DelayTime breaks this call.
        StartCoroutine("DelayTime");
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col == null)
        {
            throw new System.ArgumentNullException("col");
        }
        receptionMidle = false;
        checkBeforeMidle = true;
    }

    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(1f);
        receptionMidle = false;
    }
}
