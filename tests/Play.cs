using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the game as the README's start does, with nothing saved, and reads what it draws
// and prints. No callback may throw.
public abstract class Play : IDisposable
{
	readonly StringWriter printed = new StringWriter ();

	protected Play ()
	{
		PlayerPrefs.DeleteAll ();
		UnityEngine.Random.InitState (7);
		Console.SetOut (printed);
		Program.Start ();
	}

	public void Dispose ()
	{
		Assert.Equal (0, Engine.errors);
	}

	protected static GAME_STATE State {
		get { return GameStates.currentState; }
	}

	protected static SeltavexKumarFightingController Player {
		get { return SeltavexKumarFightingController.SharedInstance; }
	}

	protected static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Program.Command (command);
	}

	protected static Drawn Drawn (string texture)
	{
		return GUI.drawn.FirstOrDefault (d => d.texture == "TEXTURES/" + texture);
	}

	protected int Printed (string line)
	{
		return printed.ToString ().Split ('\n').Count (l => l.TrimEnd () == line);
	}

	// Through the main menu and the level selection, with the level unlocked, to its first frame.
	protected static void EnterLevel (int level)
	{
		PlayerPrefs.SetInt ("level" + level + "unlocked", 1);
		Program.Start ();
		Run ("frames 90", "tap 700 400", "frames 60", "tap " + new[] { 200, 390, 570, 760 }[level - 1] + " 300", "frames 121");
	}

	// The level alone, loaded as the game loads it, with its first enemy just spawned.
	protected static void LoadLevel (int level)
	{
		Application.LoadLevel ("Level" + level);
		Run ("frames 2");
	}
}
