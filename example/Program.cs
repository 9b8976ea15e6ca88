// The console start: plays the game on typed commands, one a line (see README.md).
using System;
using UnityEngine;

var engine = new Engine ();
var quit = false;
Application.quitting += () => quit = true;
Console.Write (engine.Screen ());
string line;
while (!quit && (line = Console.ReadLine ()) != null)
	Console.Write (engine.Run (line));
