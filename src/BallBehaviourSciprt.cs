/*
 * Trigger zone: when the object named Ball enters it, it turns on tilt steering in
 * BallMovementScript and asks BallCameraScript to change the camera position.
 */
using UnityEngine;

public class BallBehaviourSciprt : MonoBehaviour {

	private Rigidbody rb;
	private BallMovementScript bms;
	private BallCameraScript bcs;
	private GUIText debug;

    void Start () {
		rb = GameObject.Find("Ball").GetComponent<Rigidbody>();
		bms = rb.GetComponent<BallMovementScript>();
		bcs = GameObject.Find("BallCamera").GetComponent<BallCameraScript>();
		debug = GameObject.Find("Debug").GetComponent<GUIText>();
	}


	void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.name == "Ball")
		{ 
			this.bms.canMoveIsTrue();
			this.bcs.changeCameraPositionValue();
		}
	} 
}
