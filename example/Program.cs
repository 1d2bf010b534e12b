// The start: plays Unity's part for the game's scripts and reads typed commands, one a line
// (see README.md), until `quit`, the game's exit button or the end of its input.
using System;
using UnityEngine;

Host host = new Host();
Console.Write(host.Run("wait 0"));
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
    Console.Write(host.Run(line));
