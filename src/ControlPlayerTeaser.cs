/*
 * Each frame, copies three held keys into trick flags (Z to BoxUp, X to doubleTail, C to tail) and
 * clears each flag when its key is released.
 */
using UnityEngine;

public class ControlPlayerTeaser : MonoBehaviour 
{
	public TricksManager tricks;

	void Start () 
	{
		
	}

	void Update ()
	{
		if(Input.GetKey(KeyCode.Z))
		{
			tricks.BoxUp = true;
		}
		else
		{
			tricks.BoxUp = false;
		}

		if (Input.GetKey(KeyCode.X))
		{
			tricks.doubleTail = true;
		}
		else
		{
			tricks.doubleTail = false;
		}

		if (Input.GetKey(KeyCode.C))
		{
			tricks.tail = true;
		}
		else
		{
			tricks.tail = false;
		}
	}
}
