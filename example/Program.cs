using System;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part. It loads scene 0, then reads commands, one a line, until the
/// input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host.Boot();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            Host.Run(line);
        }
    }
}
