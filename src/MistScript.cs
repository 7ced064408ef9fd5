/*
 * Trigger that stops the ball dead when it enters: gravity off, velocity zeroed and tilt steering
 * switched off.
 */
using UnityEngine;

public class MistScript : MonoBehaviour {

	private Rigidbody rb;
	private BallMovementScript bms;

	void Start () 
	{
		rb = GameObject.Find("Ball").GetComponent<Rigidbody>();
		bms = rb.GetComponent<BallMovementScript>();
	}

	void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.name == "Ball")
		{ 
			rb.useGravity = false;
			rb.velocity = Vector3.zero;
			this.bms.canMoveIsFalse();
		}
	} 
}
