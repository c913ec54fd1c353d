// The host's part in the tests: a fresh device and an empty engine for each test, scenes built as the
// editor would wire them, frames run through the engine's stand-in, and any exception that a script
// throws during a frame fails the test.
using System;
using System.Collections.Generic;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Host : IDisposable
{
	protected readonly List<string> errors = new List<string>();
	protected readonly List<string> exceptions = new List<string>();

	protected Host()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Input.ResetInputs();
		TCKInput.ResetButtons();
		Application.systemLanguage = SystemLanguage.English;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		AudioListener.volume = 1f;
		Application.logMessageReceived += Log;
	}

	void Log(string text, string stack, LogType type)
	{
		if (type == LogType.Error) errors.Add(text);
		if (type == LogType.Exception) exceptions.Add(text + "\n" + stack);
	}

	public virtual void Dispose() => Application.logMessageReceived -= Log;

	protected static string Scene => SceneManager.GetActiveScene().name;

	/// <summary>Runs frames of dt for `seconds`; a script's exception fails the test.</summary>
	protected void Run(float seconds, float dt = 0.02f)
	{
		Engine.Run(seconds, dt);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	/// <summary>A scene whose main script is T, its engine references wired with `count` per array,
	/// `setup` setting what the inspector would before Awake.</summary>
	protected static T Build<T>(Action<T> setup = null, int count = 8) where T : Component
	{
		T script = null;
		Engine.BuildScene(() =>
		{
			script = new GameObject(typeof(T).Name).AddComponent<T>();
			Engine.Wire(script, count);
			setup?.Invoke(script);
		});
		return script;
	}

	/// <summary>A GameObject with one component, for a scene's parts.</summary>
	protected static T Part<T>(string name, Transform parent = null) where T : Component
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent;
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}
}
