using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tilt steering. Force is applied only after a trigger has enabled movement.
/// </summary>
public class BallMovementScript : MonoBehaviour {

	private Rigidbody rb;
	private Vector3 dir;
	private bool canMove;
	private GUITexture effect;

	// Use this for initialization
	void Start ()
	{
		// Resets any slow-motion left over from the previous scene.
		Time.timeScale = 1.0f;
		rb = GameObject.Find("Ball").GetComponent<Rigidbody>();
		dir = Vector3.zero;
		canMove = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// X is negated so that tilting toward one side pushes the ball toward that side.
		dir.x = -Input.acceleration.x;
		dir.z = Input.acceleration.z;
		dir.y = Input.acceleration.y;

		if(canMove == true)
		{		
			// Tilts within 0.2 of level act as a dead zone and apply no force.
			if(dir.x > 0.2) 
			{
				// Pushing against the current motion uses 0.033 rather than 0.02, so reversing
				// takes effect faster than speeding up.
				if(rb.velocity.z < 0)        //if the ball is counterdirection of the ball's moving
				{
					rb.AddRelativeForce(Vector3.forward * 0.033f);  //increase the speed
				}	
				else
				{                           //if the ball is the same direction of the ball's moving
					rb.AddRelativeForce(Vector3.forward * 0.02f);	//increase the speed
				}
			}
			else if(dir.x < -0.2) 
			{
				if(rb.velocity.z > 0)        //if the ball is counterdirection of the ball's moving
				{
					rb.AddRelativeForce(Vector3.back * 0.033f);	//increase the speed
				}
				else
				{                          //if the ball is the same direction of the ball's moving
					rb.AddRelativeForce(Vector3.back * 0.02f);	//increase speed
				}
			}
		}
	}

	public void canMoveIsTrue()
	{
		this.canMove = true;
	}

	public void canMoveIsFalse()
	{
		this.canMove = false;
	}

	public bool getCanMove()
	{
		return canMove;
	}
}
