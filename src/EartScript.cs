/*
 * Trigger zone that switches off tilt steering in BallMovementScript when the object named Ball
 * enters it. The ball's velocity is left as it was.
 */
using UnityEngine;

public class EartScript : MonoBehaviour {

	private Rigidbody rb;
	private BallMovementScript bms;
	private GUIText debug;

	void Start () 
	{
		rb = GameObject.Find("Ball").GetComponent<Rigidbody>();
		bms = rb.GetComponent<BallMovementScript>();
		debug = GameObject.Find("Debug").GetComponent<GUIText>();
	}

	void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.name == "Ball")
		{ 
			this.bms.canMoveIsFalse();
		}
	} 
}
