/*
 * Loops the menu ball: it launches it at (10, -150, 0). Each time the ball passes x = 160, it is
 * put back at its start position and relaunched.
 */
using UnityEngine;

public class MenuBallScript : MonoBehaviour {

	private Rigidbody rb;
	private float startPosX;
	private float startPosY;
	private float startPosZ;

	void Start () 
	{
		rb = GameObject.Find("Ball").GetComponent<Rigidbody>();
		startPosX = rb.position.x;
		startPosY = rb.position.y;
		startPosZ = rb.position.z;
		rb.velocity = new Vector3(10.0f, -150.0f, 0);
	}

	void Update () 
	{
		if(rb.position.x > 160.0f)
		{
			rb.position = new Vector3(startPosX ,startPosY, startPosZ);
			rb.velocity = new Vector3(10.0f, -150.0f, 0);
		}
	}
}
