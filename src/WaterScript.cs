/*
 * When the ball enters this trigger, plays the ball's water effect and calls movementNotAllowed on
 * the ball camera script, using components that Start caches.
 */
using UnityEngine;

public class WaterScript : MonoBehaviour {

    private Rigidbody rb;
    private GameObject bc;
    private BallMovementScript bms;
    private BallSoundScript bss;
    private BallCameraScript bcs;

    void Start () {
        rb = GameObject.Find("Ball").GetComponent<Rigidbody>();
        bms = rb.GetComponent<BallMovementScript>();
        bss = rb.GetComponentInParent<BallSoundScript>();
        bc = GameObject.Find("BallCamera");
        bcs = bc.GetComponent<BallCameraScript>();
    }

    
    void OnTriggerEnter(Collider other) {
        // Matching is by name, so only an object named exactly Ball sets off these calls.
        if(other.gameObject.name.Equals("Ball")) {
            bss.playWaterEffect();
            bcs.movementNotAllowed();
        }
    }
}
