/*
 * While A is held, every frame starts another coroutine that sets press on the assigned
 * interactive element 1.2 seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Intro : MonoBehaviour
{
    public ElementoInteractivo press;
    public PlayerController player;

    private void Start()
    {
    }

    private void Update()
    {
        if(Input.GetKey(KeyCode.A))
        {
            StartCoroutine(CharacterStart());
        }
    }

    IEnumerator CharacterStart()
    {
        yield return new WaitForSeconds(1.2f);
        press.press = true;
    }
}
