using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One short test a job, each driving the scenes through example/'s scene builder, frame loop and
/// player commands, then grouped tests of the rules the jobs rest on.
/// </summary>
public class GameTests
{
	readonly StringWriter said = new StringWriter();

	public GameTests()
	{
		Console.SetOut(said);
		Host.build = Scenes.Build;
		Host.quit = false;
		GameObject.all.Clear();
		PlayerPrefs.saved.Clear();
		Input.acceleration = Vector3.zero;
		Screen.width = 1920;
		Screen.height = 1080;
	}

	// Loads the scene, runs its first frame, then the player's commands; returns all that was printed.
	string Play(string scene, params string[] commands)
	{
		Host.Load(scene);
		Commands.Run("frames 1");
		foreach(var command in commands) Commands.Run(command);
		return said.ToString();
	}

	static T Get<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

	static void Save(int first, int last, string points)
	{
		for(int i = first; i <= last; i++) PlayerPrefs.SetString("Mission" + i, points);
	}

	static void AssertNear(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.001f, expected + " != " + actual);
	}

	[Fact]
	public void LogoLoadsMenu1OnceItsThresholdHasPassed()
	{
		Play("LogoScene", "frames 100");
		Assert.Equal("LogoScene", Application.loadedLevelName);
		Commands.Run("frames 1");
		Assert.Equal("Menu1", Application.loadedLevelName);
	}

	[Fact]
	public void OneKeptPlayerPlaysTheMenuClipInMenusAndTheMissionClipInMissions()
	{
		Play("LogoScene");
		var player = Get<AudioSource>("Music");
		foreach(var (scene, clip) in new[] { ("LogoScene", "tobefree"), ("Mission5", "EDMLoop1"), ("Menu1", "tobefree") })
		{
			if(scene != "LogoScene") Host.Load(scene);
			Assert.True(player.isPlaying);
			Assert.Equal(clip, player.clip.name);
			Assert.Single(GameObject.all, g => g.GetComponent<AudioSource>()?.isPlaying == true);
		}
	}

	[Fact]
	public void Menu1NextOpensAt15PointsAndPreviousGoesBack()
	{
		Save(1, 7, "2");
		Play("Menu1", "tap LevelButtonMenuNext");
		Assert.Equal("Menu1", Application.loadedLevelName);
		Assert.Equal("lock", Get<GUITexture>("LevelButtonMenuNext").texture.name);
		Save(8, 8, "1");
		Play("Menu1", "tap LevelButtonMenuNext", "frames 1");
		Assert.Equal("Menu2", Application.loadedLevelName);
		Assert.Equal("lock", Get<GUITexture>("LevelButtonMenuNext").texture.name);
		Assert.Equal("previous", Get<GUITexture>("LevelButtonMenuPrevious").texture.name);
		Commands.Run("tap LevelButtonMenuPrevious");
		Assert.Equal("Menu1", Application.loadedLevelName);
	}

	[Fact]
	public void LaterPagesOpenTheNextAt20OfTheirOwnPoints()
	{
		for(int page = 2; page <= 6; page++)
		{
			int first = page * 10 - 9;
			Save(first, first + 8, "2");
			Save(first + 9, first + 9, "1");
			Play("Menu" + page, "tap LevelButtonMenuNext");
			Assert.Equal("Menu" + page, Application.loadedLevelName);
			Save(first + 9, first + 9, "2");
			Play("Menu" + page, "tap LevelButtonMenuNext");
			Assert.Equal("Menu" + (page + 1), Application.loadedLevelName);
		}
		Assert.Null(GameObject.Find("LevelButtonMenuNext"));
	}

	[Fact]
	public void MissionTileShowsItsSavedBest()
	{
		Save(12, 12, "3");
		Play("Menu2");
		Assert.Equal("3points", Get<GUITexture>("Mission12/Points").texture.name);
		Assert.Equal("0points", Get<GUITexture>("Mission13/Points").texture.name);
	}

	[Fact]
	public void TileLevelOpensItsMission()
	{
		Play("Menu2", "tap Mission14/Level");
		Assert.Equal("Mission14", Application.loadedLevelName);
	}

	[Fact]
	public void MissionButtonsGoToThePageReplayAndOpenTheNextMission()
	{
		Play("Mission23", "tap ExitButton");
		Assert.Equal("Menu3", Application.loadedLevelName);
		Play("Mission23", "slider 30", "tap LoadButton");
		Assert.Equal("Mission23", Application.loadedLevelName);
		Assert.Equal(0, Get<Slider>("SpeedSlider").value);
		Play("Mission23", "tap LevelButton");
		Assert.Equal("Mission24", Application.loadedLevelName);
		Play("Mission30", "tap LevelButton");
		Assert.Equal("Mission30", Application.loadedLevelName);
		Assert.False(Get<GUITexture>("LevelButton").enabled);
	}

	[Fact]
	public void ExitButtonGoesBackToTheMissionsPage()
	{
		foreach(int mission in new[] { 1, 10, 11, 20, 21, 30, 31, 40, 41, 50, 51, 60, 61, 70 })
		{
			Play("Mission" + mission, "tap ExitButton");
			Assert.Equal("Menu" + ((mission - 1) / 10 + 1), Application.loadedLevelName);
		}
	}

	[Fact]
	public void MenuExitQuitsAndFacebookOpensItsPage()
	{
		var output = Play("Menu1", "tap FacebookButton");
		Assert.Contains("Opens https://www.facebook.com/", output);
		Assert.False(Host.quit);
		Commands.Run("tap ExitButtonMenu");
		Assert.True(Host.quit);
	}

	[Fact]
	public void JumpLaunchesAtHalfTheSliderForwardAndItDownAndHidesTheControls()
	{
		Play("Mission2", "slider 40", "tap JumpButton");
		var velocity = Get<Rigidbody>("Ball").velocity;
		Assert.Equal(20, velocity.x);
		Assert.Equal(-40 - 9.81f * 0.02f, velocity.y, 3);
		Assert.Null(GameObject.Find("SpeedSlider"));
		foreach(var button in new[] { "JumpButton", "LevelButton", "ExitButton" }) Assert.False(Get<GUITexture>(button).enabled);
	}

	[Fact]
	public void PowerMeterShowsThePercentOfTheMaximum()
	{
		Play("Mission2", "slider 15", "frames 1");
		Assert.Equal("25", Get<GUIText>("PowerMeter").text);
	}

	[Fact]
	public void TiltSteersOnlyAfterStartTriggerUntilEarthOrMist()
	{
		Play("Mission2", "tilt -0.5", "frames 5");
		var ball = Get<Rigidbody>("Ball");
		Assert.Equal(0, ball.velocity.z);
		Commands.Run("enter StartTrigger");
		Commands.Run("frames 5");
		Assert.Equal(5 * 0.02f * 0.02f, ball.velocity.z, 5);
		// Tilting against the motion pushes harder, 0.033 instead of 0.02.
		Commands.Run("tilt 0.5");
		Commands.Run("frames 1");
		float reversed = (5 * 0.02f - 0.033f) * 0.02f;
		Assert.Equal(reversed, ball.velocity.z, 5);
		Commands.Run("enter Earth");
		Commands.Run("frames 5");
		Assert.Equal(reversed, ball.velocity.z, 5);
		Play("Mission2", "slider 30", "tap JumpButton", "enter StartTrigger", "enter Mist", "frames 5");
		ball = Get<Rigidbody>("Ball");
		AssertNear(Vector3.zero, ball.velocity);
		Assert.False(ball.useGravity);
	}

	[Fact]
	public void GoalLineStopsTheBallAndShowsTheResult()
	{
		PlayerPrefs.SetString("Mission4", "2");
		var output = Play("Mission4", "slider 30", "tap JumpButton", "enter Detector1");
		Assert.Equal("2", PlayerPrefs.GetString("Mission4"));
		Assert.Equal("1points", Get<GUITexture>("PointsPicture").texture.name);
		output = Play("Mission4", "slider 30", "tap JumpButton", "enter Detector3", "enter GoalLine", "frames 3");
		Assert.Equal("3", PlayerPrefs.GetString("Mission4"));
		AssertNear(Vector3.zero, Get<Rigidbody>("Ball").velocity);
		foreach(var shown in new[] { "LevelButton", "ExitButton", "PointsPicture" }) Assert.True(Get<GUITexture>(shown).enabled);
		Assert.Equal("3points", Get<GUITexture>("PointsPicture").texture.name);
		Assert.Contains("Ball: plays once Blob", output);
		Assert.Contains("The phone vibrates.", output);
	}

	[Fact]
	public void SavedScoreOnlyGoesUp()
	{
		foreach(var best in new[] { "", "1", "2", "3" })
		{
			for(int zone = 1; zone <= 3; zone++)
			{
				PlayerPrefs.SetString("Mission7", best);
				Play("Mission7", "enter Detector" + zone);
				Assert.Equal(Math.Max(zone, best == "" ? 0 : int.Parse(best)).ToString(), PlayerPrefs.GetString("Mission7"));
			}
		}
	}

	[Fact]
	public void WaterPlaysTheSplashAndTheCameraStops()
	{
		var output = Play("Mission2", "slider 30", "tap JumpButton", "enter Water");
		var camera = GameObject.Find("BallCamera").transform.position;
		Commands.Run("frames 5");
		Assert.Contains("Ball: plays once Splash", output);
		AssertNear(camera, GameObject.Find("BallCamera").transform.position);
	}

	[Fact]
	public void CameraFollowsTheBallAndTakesTheSteeringViewAtStartTrigger()
	{
		Play("Mission2", "slider 30", "tap JumpButton", "frames 5", "enter Mist", "frames 1");
		var ball = GameObject.Find("Ball").transform;
		var camera = GameObject.Find("BallCamera").transform;
		AssertNear(ball.position + new Vector3(-10, 5, 0), camera.position);
		Commands.Run("enter StartTrigger");
		Commands.Run("frames 1");
		AssertNear(ball.position + new Vector3(-6, 3, 0), camera.position);
	}

	[Fact]
	public void ObstacleMovesToItsFarPointAndBackUntilTheGoal()
	{
		Transform obstacle = null;
		// Its points are kept in its parent's space, as set in the scene, whether or not the parent is moved.
		foreach(var offset in new[] { Vector3.zero, new Vector3(0, 5, 100) })
		{
			Host.Load("Mission2");
			obstacle = GameObject.Find("Obstacle").transform;
			obstacle.parent = new GameObject("Stage").transform;
			obstacle.parent.position = offset;
			Vector3 start = offset + new Vector3(10, 0, 30), end = offset + new Vector3(10, 0, 50);
			bool far = false, back = false;
			for(int i = 0; i < 200 && !back; i++)
			{
				Commands.Run("frames 1");
				far = far || Vector3.Distance(obstacle.position, end) < 3;
				back = far && Vector3.Distance(obstacle.position, start) < 3;
			}
			Assert.True(back, "offset " + offset);
		}
		Commands.Run("enter GoalLine");
		var stopped = obstacle.position;
		Commands.Run("frames 10");
		AssertNear(stopped, obstacle.position);
	}

	[Fact]
	public void MenuBallIsThrownAgainFromItsStartPastX160()
	{
		Play("Menu3", "frames 59");
		var ball = Get<Rigidbody>("Ball");
		Assert.InRange(ball.position.x, 150, 152);
		Assert.InRange(ball.velocity.y, -152, -150);
	}

	[Fact]
	public void ButtonsSizeAndPlaceFollowTheScreenHeight()
	{
		foreach(var (height, scale, margin) in new[] { (1400, 2f, 2f), (1300, 1.5f, 2f), (1000, 1f, 1f), (700, 0.75f, 1f) })
		{
			Commands.Run("screen 2000 " + height);
			Play("Mission3");
			float width = 128 * scale, tall = 58 * scale;
			Assert.Equal(new Rect(2000 - width - 140 * margin, 70 * margin, width, tall), Get<GUITexture>("JumpButton").pixelInset);
			Assert.Equal(new Rect(2000 - width - 140 * margin, height - tall - 70, width, tall), Get<GUITexture>("LevelButton").pixelInset);
			Assert.Equal(new Rect(70 * margin, height - tall - 70, width, tall), Get<GUITexture>("ExitButton").pixelInset);
			Assert.Equal(new Rect(70 * margin, 70 * margin, width, tall), Get<GUITexture>("LoadButton").pixelInset);
		}
	}

	[Fact]
	public void SliderSizeAndPlaceFollowTheScreen()
	{
		Play("Mission3", "screen 1000 500");
		Assert.Equal(new Vector2(940, 76), Get<RectTransform>("SpeedSlider").sizeDelta);
		Play("Mission3");
		var slider = Get<RectTransform>("SpeedSlider");
		Assert.Equal(new Vector2(360, 40), slider.sizeDelta);
		Assert.Equal(new Vector3(440, 0, 0), slider.localPosition);
	}

	[Fact]
	public void TutorialShowsTheJumpHintAndButtonOnceTheSliderMoves()
	{
		Play("Mission1", "tap JumpButton");
		Assert.False(Get<Rigidbody>("Ball").useGravity);
		Assert.False(Get<Text>("JumpText").enabled);
		Assert.True(Get<Text>("SliderText").enabled);
		Commands.Run("slider 20");
		Commands.Run("frames 1");
		Assert.True(Get<Text>("JumpText").enabled);
		Assert.False(Get<Text>("SliderText").enabled);
		Commands.Run("tap JumpButton");
		Assert.True(Get<Rigidbody>("Ball").useGravity);
		Assert.False(Get<Text>("JumpText").enabled);
	}

	[Fact]
	public void MatrixEffectSlowsTimeUntilTheNextMissionStarts()
	{
		Play("Mission5", "tap EffectButton");
		Assert.Equal(0.6f, Time.timeScale);
		Commands.Run("tap LevelButton");
		Assert.Equal("Mission6", Application.loadedLevelName);
		Assert.Equal(1.0f, Time.timeScale);
	}
}
