using System;
using UnityEngine;

/// <summary>
/// The start: does the engine's part from the first scene on, and follows the levels the code loads.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Host.LevelLoaded += level =>
		{
			Console.WriteLine("level: " + level);
			Scenes.Build(level);
		};
		Application.LoadLevel("Logo");
		Host.Frames(600);
		return 0;
	}
}
