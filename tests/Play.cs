using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is shared: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Drives the game as the start does and returns what it printed.
static class Play
{
	public static GameManager Game {
		get { return Singleton<GameManager>.Instance; }
	}

	// A new launch: PlayerPrefs and every object, the kept ones too, cleared.
	public static string Launch ()
	{
		PlayerPrefs.DeleteAll ();
		Host.Clear ();
		Program.Scenes ();
		return Load ("Menus");
	}

	public static string Load (string scene)
	{
		return Out (() => {
			Application.LoadLevel (scene);
			Host.Run (Host.FramesPerSecond);
			Program.Print ();
		});
	}

	// The first level, on its information panel.
	public static string ToGameplay ()
	{
		return Launch () + Do ("PlayBtnPressed", "CharacterBtnPressed 1", "PlayBtnPressed A");
	}

	public static string Do (params string[] commands)
	{
		return Out (() => {
			foreach (string command in commands) {
				Program.Command (command);
				Program.Print ();
			}
		});
	}

	public static string Out (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter written = new StringWriter ();
		Console.SetOut (written);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return written.ToString ();
	}
}
