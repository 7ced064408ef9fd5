/*
 * Launches the ball when the jump button is released. The ball floats without gravity until then;
 * on release it gets a velocity from the speed slider, and the slider and three buttons are
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class JumpButtonScript : TouchScript {

	private Rigidbody rb;
	private GameObject cv;
	private GUITexture level;
	private GUITexture exit;
	private GUITexture jump;
	private float velocityX;
	private float velocityY;

	private GUIText debug;
	private bool keepPosition;

	// Use this for initialization
    void Start () 
	{
		rb = GameObject.Find("Ball").GetComponent<Rigidbody>();
		cv = GameObject.Find("Slider");
		level = GameObject.Find("LevelButton").GetComponent<GUITexture>();
		exit = GameObject.Find("ExitButton").GetComponent<GUITexture>();
		jump = GameObject.Find("JumpButton").GetComponent<GUITexture>();
		rb.useGravity = false;
		keepPosition = true;
		debug = GameObject.Find("Debug").GetComponent<GUIText>();
 	}

	void OnTouchEnded()
	{
		// Slider value v becomes velocity (v/2, -v, 0). For example, v = 40 gives (20, -40, 0).
		velocityY = -GameObject.Find("SpeedSlider").GetComponent<Slider>().value;
		velocityX = GameObject.Find("SpeedSlider").GetComponent<Slider>().value/2;
		rb.useGravity = true;
		rb.velocity = new Vector3(velocityX,velocityY,0);
		cv.SetActive(false);
		this.level.enabled = false;
		this.exit.enabled = false;
		this.jump.enabled = false;
	}
}
