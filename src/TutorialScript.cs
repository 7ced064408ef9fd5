using UnityEngine;
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour {

    private Text sliderT;
    private Text jumpT;
    private GUITexture jumpButton;
    private Slider slider;
    private Rigidbody rb;
    private double speed;
    private bool checkSpeed;
    private BallMovementScript bms;
    private int counter;
    private bool kineStop;
    private bool moveDone;

    void Start () {
        //Grab slider and jump text
        sliderT = GameObject.Find("SliderText").GetComponent<Text>();
        jumpT = GameObject.Find("JumpText").GetComponent<Text>();
        jumpButton = GameObject.Find("JumpButton").GetComponent<GUITexture>();
        slider = GameObject.Find("SpeedSlider").GetComponent<Slider>();
        rb = GameObject.Find("Ball").GetComponent<Rigidbody>();
        bms = GameObject.Find("Ball").GetComponent<BallMovementScript>();
        sliderT.enabled = true;
        jumpT.enabled = false;
        jumpButton.enabled = false;
        speed = slider.value;
        checkSpeed = true;
        kineStop = false;
        moveDone = false;
	}
	
	/// <summary>
	/// The hint swap runs only once, because checkSpeed is cleared. Any slider value differing from
	/// the one read in Start counts as moving it.
	/// </summary>
	void Update () {
	    //When you change the slider, take away the text for the slider
        if (slider.value != speed && checkSpeed) {
            sliderT.enabled = false;
            jumpT.enabled = true;
            jumpButton.enabled = true;
            checkSpeed = false;
        }
        //If we're jumping case accordingly by taking away the jump text
        if (rb.useGravity) {
            jumpT.enabled = false;
        }
        counter++;
	}
}
