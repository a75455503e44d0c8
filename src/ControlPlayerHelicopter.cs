/*
 * Handles held keys each frame: Q turns off this object's collider and turns on the camera
 * controller, and W keeps the particle system playing, stopping it when released.
 */
using UnityEngine;

public class ControlPlayerHelicopter : MonoBehaviour 
{
	public PlayerController player;
	public CameraController camera;
	public ParticleSystem pS;
	public Collider2D helicopter;

	void Start () 
	{
		helicopter = GetComponent<Collider2D> ();
		pS = GetComponent<ParticleSystem> ();
	}

	public void Update()
	{
		if(Input.GetKey(KeyCode.Q))
		{
			helicopter.enabled = false;
			camera.enabled = true;
		}

		if (Input.GetKey(KeyCode.W))
		{
			if (!pS.isPlaying)
			{
				pS.Play ();
			}
		}
		else
		{
			if (pS.isPlaying)
			{
				pS.Stop ();
			}
		}
	}
}
