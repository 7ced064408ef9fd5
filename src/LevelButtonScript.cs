/*
 * Sets each menu navigation button's texture and target scene at start from the player's stored
 * mission scores, and loads that target on touch. Each menu covers ten missions: Menu1 holds
 * Mission1 to Mission10, Menu2 holds Mission11 to Mission20, and so on. Their PlayerPrefs scores
 * are summed to decide whether the next menu is unlocked.
 */
using UnityEngine;

public class LevelButtonScript : TouchScript {

	private Texture2D lockPNG;
	private Texture2D next;
	private Texture2D previous;

	private GUITexture thisOne;
	private string menuName;
	private string sceneTo;

	void Start () 
	{
		// An empty target and the lock texture are the defaults. A locked Next button keeps them,
		// as does a button in any scene other than Menu1 to Menu6.
		sceneTo = string.Empty;
		thisOne = GetComponent<GUITexture>();
		menuName = Application.loadedLevelName;
		lockPNG = Resources.Load("MenuPictures/lock") as Texture2D;
		next = Resources.Load("MenuPictures/next") as Texture2D;
		previous = Resources.Load("MenuPictures/previous") as Texture2D;
		thisOne.texture = lockPNG;

		// Menu1 checks no button name, so every button with this script there points to Menu2 once
		// unlocked.
		if(menuName == "Menu1")
		{
			int total = 0;

			for(int i = 1; i < 11; i++)
			{
				// Unplayed missions have no key and read back as an empty string, so they add
				// nothing. Played missions hold the "1" to "3" written by GoalDetectScript.
				if(PlayerPrefs.GetString("Mission" + i.ToString()) != string.Empty)
				{
					total = total + int.Parse(PlayerPrefs.GetString("Mission" + i.ToString()));
				}
			}

			// For example, five missions at 3 points give 15 and unlock; a total of 14 stays
			// locked.
			if(total > 14)   //need 15 points for the next level
			{
				sceneTo = "Menu2";
				thisOne.texture = next;
			}
			else
			{
				thisOne.texture = lockPNG;
			}
		}

		if(menuName == "Menu2")
		{
			int total = 0;
			for(int i = 11; i < 21; i++)
			{
				if(PlayerPrefs.GetString("Mission" + i.ToString()) != string.Empty)
				{
					total = total + int.Parse(PlayerPrefs.GetString("Mission" + i.ToString()));
				}
			}

			// The previous button is never locked and always leads one menu back.
			if(thisOne.name == "LevelButtonMenuPrevious")
			{
				sceneTo = "Menu1";
				thisOne.texture = previous;
			}

			if(thisOne.name == "LevelButtonMenuNext")
			{
				// With ten missions at up to 3 points each, 20 of 30 is needed. For example, eight
				// missions at 2 and two at 3 give 22, which unlocks.
				if(total < 20)                                 //need 20 points for the next menu
				{
					thisOne.texture = lockPNG;
				}
				else
				{
					thisOne.texture = next;
					sceneTo = "Menu3";
				}
			}
		}

		if(menuName == "Menu3")
		{
			int total = 0;
			for(int i = 21; i < 31; i++)
			{
				if(PlayerPrefs.GetString("Mission" + i.ToString()) != string.Empty)
				{
					total = total + int.Parse(PlayerPrefs.GetString("Mission" + i.ToString()));
				}
			}

			if(thisOne.name == "LevelButtonMenuPrevious")
			{
				sceneTo = "Menu2";
				thisOne.texture = previous;
			}

			if(thisOne.name == "LevelButtonMenuNext")
			{
				if(total < 20)                                 // need 20 points for the next menu
				{
					thisOne.texture = lockPNG;
				}
				else
				{
					thisOne.texture = next;
					sceneTo = "Menu4";
				}
			}
		}

		if(menuName == "Menu4")
		{
			int total = 0;
			for(int i = 31; i < 41; i++)
			{
				if(PlayerPrefs.GetString("Mission" + i.ToString()) != string.Empty)
				{
					total = total + int.Parse(PlayerPrefs.GetString("Mission" + i.ToString()));
				}
			}
			
			if(thisOne.name == "LevelButtonMenuPrevious")
			{
				sceneTo = "Menu3";
				thisOne.texture = previous;
			}
			
			if(thisOne.name == "LevelButtonMenuNext")
			{
				if(total < 20)                                 // 20 points for the next menu
				{
					thisOne.texture = lockPNG;
				}
				else
				{
					thisOne.texture = next;
					sceneTo = "Menu5";
				}
			}
		}

		if(menuName == "Menu5")
		{
			int total = 0;
			for(int i = 41; i < 51; i++)
			{
				if(PlayerPrefs.GetString("Mission" + i.ToString()) != string.Empty)
				{
					total = total + int.Parse(PlayerPrefs.GetString("Mission" + i.ToString()));
				}
			}
			
			if(thisOne.name == "LevelButtonMenuPrevious")
			{
				sceneTo = "Menu4";
				thisOne.texture = previous;
			}
			
			if(thisOne.name == "LevelButtonMenuNext")
			{
				if(total < 20)                                // 20 points for next menu
				{
					thisOne.texture = lockPNG;
				}
				else
				{
					thisOne.texture = next;
					sceneTo = "Menu6";
				}
			}
		}

		if(menuName == "Menu6")
		{
			int total = 0;
			for(int i = 51; i < 61; i++)
			{
				if(PlayerPrefs.GetString("Mission" + i.ToString()) != string.Empty)
				{
					total = total + int.Parse(PlayerPrefs.GetString("Mission" + i.ToString()));
				}
			}
			
			if(thisOne.name == "LevelButtonMenuPrevious")
			{
				sceneTo = "Menu5";
				thisOne.texture = previous;
			}
			
			if(thisOne.name == "LevelButtonMenuNext")
			{
				if(total < 20)                                 // 20 points for the next menu
				{
					thisOne.texture = lockPNG;
				}
				else
				{
					thisOne.texture = next;
					sceneTo = "Menu7";
				}
			} 
		}
	}

	void OnTouchBegan()
	{
		// Loads whatever Start chose, so a locked button passes an empty scene name.
		Application.LoadLevel(sceneTo);
	}
}
