/*
 * Keeps one looping music player alive across scene loads and swaps its clip by scene name. Static
 * fields carry the player and both clips, which are loaded once in the logo scene, into every
 * later Awake.
 */
using UnityEngine;

public class BackgroundMusic : MonoBehaviour
{	
	/// <summary>
	/// Only ever written; nothing reads it.
	/// </summary>
	private static bool AudioBegin = false;
	private static AudioSource musicplayer = new AudioSource();
	private static AudioClip missionClip;
	private static AudioClip menuClip;

	void Awake()
	{
		Debug.Log(Application.loadedLevelName);
		if(Application.loadedLevelName == "LogoScene")
		{
			musicplayer = gameObject.GetComponent<AudioSource>();
			missionClip = Resources.Load("Music/EDMLoop1") as AudioClip;
			menuClip = Resources.Load("Music/tobefree") as AudioClip;
			musicplayer.clip = menuClip;
			musicplayer.Play();
			musicplayer.loop = true;
			DontDestroyOnLoad(musicplayer);
		}
		else if(!Application.loadedLevelName.Contains("Menu")  && musicplayer.clip != missionClip)
		{
			musicplayer.Stop();
			musicplayer.clip = missionClip;
			musicplayer.Play();
			musicplayer.loop = true;
			DontDestroyOnLoad(musicplayer);
		}
		else if(Application.loadedLevelName.Contains("Menu") && musicplayer.clip != menuClip)
		{
			musicplayer.Stop();
			musicplayer.clip = menuClip;
			musicplayer.Play();
			musicplayer.loop = true;
			DontDestroyOnLoad(musicplayer);
		}
	}
}
