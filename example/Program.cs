// The game's start: plays the Unity player's part. It builds the scenes, loads LogoScene as the
// device does, and runs the player's typed commands until the input ends or the game quits.
using System;
using UnityEngine;

Host.build = Scenes.Build;
Host.Load("LogoScene");
Console.WriteLine("LogoScene loaded. Commands: frames N, tap NAME, slider V, tilt X, enter NAME, screen W H, show");
string line;
while(!Host.quit && (line = Console.ReadLine()) != null)
{
	Commands.Run(line);
}
