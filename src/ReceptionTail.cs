/*
 * Tail counterpart of ReceptionNose: entering a LevelContact trigger sets receptionTail and clears
 * receptionNose, any exit clears receptionTail, and the collider stays off while
 * player.contactTube is set.
 */
using UnityEngine;

public class ReceptionTail : MonoBehaviour 
{
	public PlayerController player;
	public Collider2D coll;

	private void Start()
	{
		player = GetComponentInParent<PlayerController> ();
		coll = GetComponent<Collider2D> ();
	}

	private void Update()
	{
		// The collider is re-enabled on the first frame after tube contact ends.
		if (player.contactTube)
		{
			coll.enabled = false;
		}
		else
		{
			coll.enabled = true;
		}
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col == null) 
		{
			throw new System.ArgumentNullException ("col");
		}

		if (col.gameObject.tag == "LevelContact")
		{
			player.receptionTail = true;
			player.receptionNose = false;
		}
	}

	void OnTriggerExit2D (Collider2D col)
	{
		if (col == null) 
		{
			throw new System.ArgumentNullException ("col");
		}

		player.receptionTail = false;
	}
}
