/*
 * Lays out the four in-game buttons in the screen corners once at start. It sizes them from a
 * 128x58 base by screen-height band and hides the next-level button for mission names ending in 0.
 */
using UnityEngine;

public class ButtonsLocationScript : MonoBehaviour {

	private GUITexture jump;
	private GUITexture next;
	private GUITexture menu;
	private GUITexture again;

	private float scaledHeight;
	private float scaledWidth;
	private float originalWidth;
	private float originalHeight;
	private float rSideMultiplier;
	private float lSideMultiplier;

	private string missionName;

	void Start () 
	{
		missionName = Application.loadedLevelName;
		jump = GameObject.Find("JumpButton").GetComponent<GUITexture>();
		next = GameObject.Find("LevelButton").GetComponent<GUITexture>();
		menu = GameObject.Find("ExitButton").GetComponent<GUITexture>();
		again = GameObject.Find("LoadButton").GetComponent<GUITexture>();

		originalWidth = 128.0f;
		originalHeight = 58.0f;

		rSideMultiplier = 1.0f;
		lSideMultiplier = 1.0f;

		// Screen.height is an int, so the bands are above 1300 (2x), 1001 to 1300 (1.5x), 701 to
		// 1000 (1x) and 700 or less (0.75x). A height of exactly 1300 lands in the 1.5x band.
		if(Screen.height > 1300.0f)
		{			
			scaledHeight = originalHeight * 2.0f;
			scaledWidth = originalWidth * 2.0f;

			lSideMultiplier = 2.0f;
			rSideMultiplier = 2.0f;
		}
		else if(Screen.height > 1000.0f && Screen.height < 1301.0f)
		{
			scaledHeight = originalHeight * 1.5f;
			scaledWidth = originalWidth * 1.5f;

			lSideMultiplier = 2.0f;
			rSideMultiplier = 2.0f;
		}
		else if(Screen.height > 700.0f && Screen.height < 1001.0f)
		{
			scaledWidth = originalWidth;
			scaledHeight = originalHeight;
		}
		else
		{
			scaledWidth = originalWidth * 0.75f;
			scaledHeight = originalHeight * 0.75f;
		}

		// The right-side margin is 140 times the multiplier. For example, on 1920x1080 the buttons
		// are 192x87, so jump sits at x = 1920 - 192 - 280 = 1448 and y = 140. The top margin
		// stays a fixed 70.
		jump.pixelInset = new Rect(Screen.width - scaledWidth - 140 * rSideMultiplier, 70 * rSideMultiplier, scaledWidth, scaledHeight);

		next.pixelInset = new Rect(Screen.width - scaledWidth - 140 * rSideMultiplier, Screen.height - scaledHeight - 70, scaledWidth, scaledHeight);

		menu.pixelInset = new Rect(70 * lSideMultiplier, Screen.height - scaledHeight - 70, scaledWidth, scaledHeight);

		again.pixelInset = new Rect(70 * lSideMultiplier, 70 * lSideMultiplier, scaledWidth, scaledHeight);

		if(missionName.EndsWith("0"))
		{
			next.enabled = false;
		}
	}

	void Update ()
	{
	}

	private void ScaleImage()
	{

	}
}
