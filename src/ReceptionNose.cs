/*
 * Records contact on the nose side: entering a LevelContact trigger sets receptionNose and clears
 * receptionTail, and leaving any collider clears receptionNose. The collider is switched off while
 * the player touches a tube.
 */
using UnityEngine;

public class ReceptionNose : MonoBehaviour 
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
		if (col.gameObject.tag == "LevelContact")
		{
			player.receptionNose = true;
			player.receptionTail = false;
		}
	}

	void OnTriggerExit2D (Collider2D col)
	{
		if (col == null) 
		{
			throw new System.ArgumentNullException ("col");
		}
		player.receptionNose = false;
	}
}
