using UnityEngine;

/// <summary>
/// Camera that follows the ball, takes the steering view once the ball enters the start trigger
/// and stays where it is once the ball falls into the water.
/// </summary>
public class BallCameraScript : MonoBehaviour {

	// The steering view's offset from the ball, set by the scene.
	public float distanceSide;
	public float distanceUp;
	public float distanceDepth;

	private Transform ball;
	private Vector3 offset;
	private bool canMove;

	void Start ()
	{
		ball = GameObject.Find("Ball").GetComponent<Transform>();
		offset = transform.position - ball.position;
		canMove = true;
	}

	void Update ()
	{
		if(canMove == true)
		{
			transform.position = ball.position + offset;
		}
	}

	public void changeCameraPositionValue()
	{
		offset = new Vector3(distanceDepth, distanceUp, distanceSide);
	}

	public void movementNotAllowed()
	{
		canMove = false;
	}
}
