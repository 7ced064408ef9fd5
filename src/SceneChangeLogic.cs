/*
 * Touch handler shared by several buttons that picks its action from the object's name: quit, back
 * to a menu, reload, open a mission, next mission or a web page.
 */
using UnityEngine;

public class SceneChangeLogic : TouchScript {

	private string buttonName;

	void Start () 
	{
		buttonName = this.name;
	}

	void OnTouchBegan () 
	{
		if(buttonName == "ExitButtonMenu")
		{
			Application.Quit();
		}

		if(buttonName == "ExitButton")
		{
			// Substring(7) drops the "Mission" prefix. For example, Mission23 gives 23, which
			// falls in 21 to 30 and loads Menu3.
			int i = int.Parse(Application.loadedLevelName.Substring(7));
			if(i > 0 && i < 11)
			{
				Application.LoadLevel("Menu1");
			}

			if(i > 10 && i < 21)
			{
				Application.LoadLevel("Menu2");
			}

			if(i > 20 && i < 31)
			{
				Application.LoadLevel("Menu3");
			}

			if(i > 30 && i < 41)
			{
				Application.LoadLevel("Menu4");
			}

			if(i > 40 && i < 51)
			{
				Application.LoadLevel("Menu5");
			}

			if(i > 50 && i < 61)
			{
				Application.LoadLevel("Menu6");
			}

			if(i > 60 && i < 71)
			{
				Application.LoadLevel("Menu7");
			}
		}

		if(buttonName == "LoadButton")
		{
			Application.LoadLevel(Application.loadedLevelName);
		}

		if(buttonName == "Level")
		{
			// Level buttons sit under an object named after the mission scene they open.
			string newName = this.GetComponent<GUITexture>().transform.parent.name;
			Application.LoadLevel(newName);
		}

		if(buttonName == "LevelButton")
		{
			// Same prefix strip as above. For example, Mission9 leads to Mission10.
			int i = int.Parse(Application.loadedLevelName.Substring(7));
			i = i + 1;
			Application.LoadLevel("Mission" + i.ToString());
		}

		if(buttonName == "FacebookButton")
		{
			Application.OpenURL("https://www.facebook.com/examplegamestudio/?fref=ts");
		}
	} 
}
