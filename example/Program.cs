// Host example: does the engine's part for the game's scripts, on the stand-ins in stubs/. It
// registers the build list, starts at the title and reads typed input (see the README) until
// the input ends or the game quits. PlayerPrefs and the player log stay in the working directory.
using System;
using System.IO;
using UnityEngine;

PlayerPrefs.Open("PlayerPrefs.txt");
Engine.log = new StreamWriter("Player.log") { AutoFlush = true };
Scenes.Register();
Engine.Start(0);
Host.Run(Console.In, Console.Out);
