/*
 * Timer grows by one per Update, so threshold counts frames before Menu1 loads.
 */
using UnityEngine;

public class LogoScript : MonoBehaviour {

	public float threshold;
	private float timer;
	
	void Start () {
	
	}
	
	void Update () 
	{
		if(timer > threshold)
		{
			Application.LoadLevel("Menu1");
		}

		timer++;
	}
}
