/*
 * Plays splash and goal sounds through the AudioSource on the same object. Start must have loaded
 * both clips from Resources before either play method is called.
 */
using UnityEngine;

public class BallSoundScript : MonoBehaviour {

	AudioSource ballPlayer = new AudioSource();
	AudioClip waterClip;
	AudioClip goalClip;

	// Use this for initialization
	void Start ()
	{
		ballPlayer = gameObject.GetComponent<AudioSource>();
		waterClip = Resources.Load("Effects/Splash") as AudioClip;
		goalClip = Resources.Load("Effects/Blob") as AudioClip;
	}
	
	public void playWaterEffect()
	{
		ballPlayer.PlayOneShot(waterClip);	
	}

	public void playGoalEffect()
	{
		ballPlayer.PlayOneShot(goalClip);
	}
}
