using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns a player's typed commands into frames, taps, tilt and trigger entries, as the device does.
/// </summary>
public static class Commands
{
	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float number = 0;
		bool hasNumber = words.Length > 1 && float.TryParse(words[words.Length - 1], out number);
		var target = words.Length == 2 ? GameObject.Find(words[1]) : null;
		switch(words.FirstOrDefault())
		{
			case "frames" when hasNumber:
				for(int i = 0; i < number && !Host.quit; i++) Host.Frame();
				Console.WriteLine("ran " + number + " frames, now in " + Application.loadedLevelName);
				break;
			case "tap" when target?.GetComponent<GUITexture>() is GUITexture texture:
				var middle = new Vector2(texture.pixelInset.x + texture.pixelInset.width / 2, texture.pixelInset.y + texture.pixelInset.height / 2);
				foreach(var phase in new[] { TouchPhase.Began, TouchPhase.Ended })
				{
					Input.touches = new[] { new Touch { position = middle, phase = phase } };
					Host.Frame();
				}
				Input.touches = new Touch[0];
				Console.WriteLine("tapped " + words[1] + " at " + middle + ", now in " + Application.loadedLevelName);
				break;
			case "slider" when hasNumber && GameObject.Find("SpeedSlider")?.GetComponent<Slider>() is Slider slider:
				slider.value = number;
				Console.WriteLine("slider at " + slider.value);
				break;
			case "tilt" when hasNumber:
				Input.acceleration.x = number;
				Console.WriteLine("tilted to " + number);
				break;
			case "enter" when target != null && GameObject.Find("Ball")?.GetComponent<Collider>() is Collider ball:
				target.SendMessage("OnTriggerEnter", ball);
				Console.WriteLine("the ball entered " + words[1]);
				break;
			case "screen" when words.Length == 3 && int.TryParse(words[1], out int width) && int.TryParse(words[2], out int height):
				Screen.width = width;
				Screen.height = height;
				Console.WriteLine("screen is " + width + " x " + height);
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("unknown command or name here: " + line);
				break;
		}
	}

	static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevelName + ", timeScale " + Time.timeScale + ", saved: " + string.Join(", ", PlayerPrefs.saved.Select(p => p.Key + "=" + p.Value)));
		foreach(var go in GameObject.all)
		{
			var parts = new List<string> { go.path, go.activeInHierarchy ? "active" : "inactive" };
			foreach(var c in go.components)
			{
				switch(c)
				{
					case GUITexture t: parts.Add((t.enabled ? "shown " : "hidden ") + t.texture?.name + " " + t.pixelInset); break;
					case GUIText t: parts.Add("text '" + t.text + "'"); break;
					case Text t: parts.Add(t.enabled ? "text shown" : "text hidden"); break;
					case Slider s: parts.Add("value " + s.value + " of " + s.maxValue); break;
					case RectTransform r: parts.Add("at " + r.localPosition + " size " + r.sizeDelta); break;
					case Transform r when r.position.magnitude > 0: parts.Add("at " + r.position); break;
					case Rigidbody r: parts.Add("velocity " + r.velocity); break;
					case AudioSource a when a.isPlaying: parts.Add("plays " + a.clip?.name); break;
				}
			}
			Console.WriteLine(string.Join(", ", parts));
		}
	}
}
