// The start: does Unity's part for the scripts in src/. It builds the scene named on the command line
// (StartGame when none is), runs the frames and takes the player's input as typed commands (see Commands).
using System;
using UnityEngine;

Scenes.Register();
Host.Load(args.Length > 0 ? args[0] : "StartGame");
string line;
while (!Host.quit && (line = Console.ReadLine()) != null && Commands.Run(line))
{
}
