/*
 * Base for the xUnit tests; tests run one at a time because the engine, prefs and time scale that
 * every test object resets here are static.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the host on a new game for each test, and drives it with the host's own commands.
public abstract class Game {
	protected readonly StringWriter output = new StringWriter();

	protected Game () {
		Console.SetError(TextWriter.Null);
		// Stdout is kept for the lines stubs print, such as OpenURL and store; stderr, which takes
		// script prints and caught exceptions, is dropped.
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Host.Start();
	}

	protected static void Do (params string[] commands) {
		foreach(string c in commands) Host.Execute(c);
	}

	protected static T Get<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static int Points { get { return Get<pointControllerScript>("PointController").i; } }
	protected static LevelEndWindowScript Window { get { return Get<LevelEndWindowScript>("LevelEndWindow"); } }

	protected static void PutPointAndPlay (string level, string where) {
		Do("load " + level, "tap " + where, "run 1", "tap PlayButton", "run 250");
	}
}
