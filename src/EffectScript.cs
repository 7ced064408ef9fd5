/*
 * Disables ball gravity at start. On touch release with the Matrix effect selected, it slows game
 * time to 0.6.
 */
using UnityEngine;

public class EffectScript : TouchScript {

	private Rigidbody rb;
	private string selectedEffect;

	void Start () 
	{
		rb = GameObject.Find("Ball").GetComponent<Rigidbody>();
		rb.useGravity = false;
		selectedEffect = "Matrix";
	}

	void OnTouchEnded () 
	{
		if(selectedEffect == "Matrix")
		{
			Time.timeScale = 0.6f;
		}
	} 
}
