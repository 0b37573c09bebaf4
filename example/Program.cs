using System;
using UnityEngine;

// Starts the game from its first level and reads commands, one a line, until the input ends.
Levels.Register();
Engine.Start(Levels.First);
string line;
while ((line = Console.ReadLine()) != null) {
	if (Console.IsInputRedirected)
		Console.WriteLine("> " + line);
	Commands.Run(line);
}
