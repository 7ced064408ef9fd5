/*
 * Shows a 0 to 3 point badge for a menu's mission entry, using the parent object's name as the
 * PlayerPrefs key. For example, a parent named Mission4 reads the score GoalDetectScript stored
 * under that scene name. A missing key or any other value shows 0 points.
 */
using UnityEngine;

public class LevelPointScript : MonoBehaviour {

	private Texture2D points0;
	private Texture2D points1;
	private Texture2D points2;
	private Texture2D points3;

	private GUITexture thisOne;
	private string missionName;

	void Start () 
	{
		thisOne = GetComponent<GUITexture>();
		missionName = thisOne.transform.parent.name;

		points0 = Resources.Load("MenuPictures/0points") as Texture2D;
		points1 = Resources.Load("MenuPictures/1points") as Texture2D;
		points2 = Resources.Load("MenuPictures/2points") as Texture2D;
		points3 = Resources.Load("MenuPictures/3points") as Texture2D;

		if(PlayerPrefs.GetString(missionName) == "3")
		{
			thisOne.texture = points3;
		}
		else if(PlayerPrefs.GetString(missionName) == "2")
		{
			thisOne.texture = points2;
		}
		else if(PlayerPrefs.GetString(missionName) == "1")
		{
			thisOne.texture = points1;
		}
		else
		{
			thisOne.texture = points0;
		}
	}    
}
