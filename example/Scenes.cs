using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects, under the names the scripts look up, as the scene files do on a
/// device. GUITextures that no script places get a place of their own.
/// </summary>
public static class Scenes
{
	public static bool Build(string name)
	{
		int page = Number(name, "Menu"), mission = Number(name, "Mission");
		if(name != "LogoScene" && (page < 1 || page > 7) && (mission < 1 || mission > 70))
		{
			return false;
		}
		New("Music", typeof(AudioSource), typeof(BackgroundMusic));
		if(name == "LogoScene")
		{
			New("Logo", typeof(LogoScript)).GetComponent<LogoScript>().threshold = 100;
		}
		else if(page > 0)
		{
			Menu(page);
		}
		else
		{
			Mission(mission);
		}
		return true;
	}

	static void Menu(int page)
	{
		New("Ball", typeof(Rigidbody), typeof(MenuBallScript)).transform.position = new Vector3(150, 0, 0);
		if(page > 1) Button(null, "LevelButtonMenuPrevious", 40, 490, typeof(LevelButtonScript));
		if(page < 7) Button(null, "LevelButtonMenuNext", 1720, 490, typeof(LevelButtonScript));
		for(int i = 0; i < 10; i++)
		{
			var tile = New("Mission" + ((page - 1) * 10 + i + 1));
			Button(tile, "Level", 300 + i % 5 * 280, 600 - i / 5 * 300, typeof(SceneChangeLogic));
			Button(tile, "Points", 300 + i % 5 * 280, 500 - i / 5 * 300, typeof(LevelPointScript));
		}
		Button(null, "ExitButtonMenu", 40, 900, typeof(SceneChangeLogic));
		Button(null, "FacebookButton", 1720, 900, typeof(SceneChangeLogic));
	}

	static void Mission(int mission)
	{
		New("Ball", typeof(Rigidbody), typeof(Collider), typeof(AudioSource), typeof(BallMovementScript), typeof(BallSoundScript)).transform.position = new Vector3(0, 10, 0);
		var camera = New("BallCamera", typeof(BallCameraScript));
		camera.transform.position = new Vector3(-10, 15, 0);
		camera.GetComponent<BallCameraScript>().distanceDepth = -6;
		camera.GetComponent<BallCameraScript>().distanceUp = 3;
		var slider = New("Slider");
		Child(slider, "SpeedSlider", typeof(RectTransform), typeof(Slider), typeof(SliderScript)).GetComponent<Slider>().maxValue = 60;
		Child(slider, "PowerMeter", typeof(GUIText), typeof(PowerMeterScript));
		New("Debug", typeof(GUIText));
		New("JumpButton", typeof(GUITexture), typeof(JumpButtonScript));
		foreach(var button in new[] { "LevelButton", "ExitButton", "LoadButton" }) New(button, typeof(GUITexture), typeof(SceneChangeLogic));
		New("Buttons", typeof(ButtonsLocationScript));
		New("PointsPicture", typeof(GUITexture)).GetComponent<GUITexture>().enabled = false;
		foreach(var zone in new[] { "Detector1", "Detector2", "Detector3", "GoalLine" }) New(zone, typeof(Collider), typeof(GoalDetectScript));
		New("StartTrigger", typeof(Collider), typeof(BallBehaviourSciprt));
		New("Earth", typeof(Collider), typeof(EartScript));
		New("Mist", typeof(Collider), typeof(MistScript));
		New("Water", typeof(Collider), typeof(WaterScript));
		var obstacle = New("Obstacle", typeof(MoveObstacleSidewaysScript));
		obstacle.transform.position = new Vector3(10, 0, 30);
		obstacle.GetComponent<MoveObstacleSidewaysScript>().distanceSide = 20;
		obstacle.GetComponent<MoveObstacleSidewaysScript>().speed = 5;
		Button(null, "EffectButton", 880, 800, typeof(EffectScript));
		if(mission == 1)
		{
			New("SliderText", typeof(Text));
			New("JumpText", typeof(Text));
			New("Tutorial", typeof(TutorialScript));
		}
	}

	static int Number(string name, string prefix)
	{
		return name.StartsWith(prefix) && int.TryParse(name.Substring(prefix.Length), out int n) ? n : 0;
	}

	static GameObject New(string name, params Type[] components)
	{
		return Child(null, name, components);
	}

	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		foreach(var type in components) go.AddComponent(type);
		return go;
	}

	static void Button(GameObject parent, string name, float x, float y, Type script)
	{
		Child(parent, name, typeof(GUITexture), script).GetComponent<GUITexture>().pixelInset = new Rect(x, y, 160, 90);
	}
}
