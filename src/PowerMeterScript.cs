/*
 * Each frame, shows the speed slider's value as a whole percentage of its maximum. For example,
 * 37.4 of 100 displays 37.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerMeterScript : MonoBehaviour {

	private GameObject cv;
	private GUIText powerMeter;

	// Use this for initialization
	void Start () 
	{
		cv = GameObject.Find("Slider");
		powerMeter = GameObject.Find("PowerMeter").GetComponent<GUIText>();
	}
	
	void Update () 
	{
		powerMeter.text = System.Math.Round((GameObject.Find("SpeedSlider").GetComponent<Slider>().value/GameObject.Find("SpeedSlider").GetComponent<Slider>().maxValue)*100 , 0).ToString();
	}
}
