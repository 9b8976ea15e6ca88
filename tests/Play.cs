using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays the game from scene 0 through the start's own engine, with the log caught.
public abstract class Play {
	protected readonly StringWriter log = new StringWriter ();
	protected readonly Engine engine;

	protected Play ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Console.SetError (log);
		engine = new Engine ();
	}

	protected static bool Shown (string name)
	{
		return GameObject.Find (name) != null;
	}

	// Any object of the scene, shown or not.
	protected static GameObject Find (string name)
	{
		return GameObject.all.Find (o => o.name == name);
	}

	protected static string Text (string name)
	{
		return Find (name).GetComponent<Text> ().text;
	}

	// Opens a scene; its first frame, and so its Start, has run when this returns.
	protected string Open (string scene)
	{
		return engine.Run ("load " + scene);
	}
}
