// The host's part in the tests: a fresh device and an empty engine for each test, scenes built as the
// editor would wire them, frames run through the engine's stand-in, and any exception that a script
// throws during a frame fails the test.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Host : IDisposable
{
	protected readonly List<string> errors = new List<string>();
	protected readonly List<string> exceptions = new List<string>();

	/// <summary>
	/// Every test starts from a reset engine, empty prefs and default statics, so no test depends
	/// on the order the tests run in.
	/// </summary>
	protected Host()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Input.ResetInputs();
		TCKInput.ResetButtons();
		Application.systemLanguage = SystemLanguage.English;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		AudioListener.volume = 1f;
		GoogleMobileAd.noInterstitial = false;
		// With no check URL the connection check has nothing to reach; tests that need the network
		// call Online.
		Environment.SetEnvironmentVariable("EAZYNET_CHECK_URL", null);
		// Script errors and exceptions arrive through the log, not as thrown exceptions. Dispose
		// unsubscribes so a finished test's lists stop filling.
		Application.logMessageReceived += Log;
	}

	void Log(string text, string stack, LogType type)
	{
		if (type == LogType.Error) errors.Add(text);
		if (type == LogType.Exception) exceptions.Add(text + "\n" + stack);
	}

	/// <summary>
	/// The handler is static-event state, so it must come off here or later tests would also feed
	/// this instance.
	/// </summary>
	public virtual void Dispose() => Application.logMessageReceived -= Log;

	protected static string Scene => SceneManager.GetActiveScene().name;

	/// <summary>Runs frames of dt for `seconds`; a script's exception fails the test.</summary>
	protected void Run(float seconds, float dt = 0.02f)
	{
		Engine.Run(seconds, dt);
		// The check comes after the frames because a script's exception only reaches the log.
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	/// <summary>A finger taps a touch button: held for `hold` seconds, then lifted.</summary>
	protected void Tap(string button, float hold = 0.04f)
	{
		TCKInput.SetButton(button, true);
		Run(hold);
		TCKInput.SetButton(button, false);
		Run(0.04f);
	}

	static string checkUrl;

	/// <summary>The connection check reaches a listener on this machine that answers 204.</summary>
	protected static void Online()
	{
		// One listener per process, reused by every test that calls Online; it is never stopped.
		if (checkUrl == null)
		{
			// Binding port 0 lets the OS pick a free port. The probe is stopped again so
			// HttpListener can take that port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			var http = new HttpListener();
			http.Prefixes.Add($"http://127.0.0.1:{port}/");
			http.Start();
			Task.Run(async () =>
			{
				// Every request on any path gets an empty 204, whatever the URL path says.
				while (true)
				{
					HttpListenerContext call = await http.GetContextAsync();
					call.Response.StatusCode = 204;
					call.Response.Close();
				}
			});
			checkUrl = $"http://127.0.0.1:{port}/generate_204";
		}
		Environment.SetEnvironmentVariable("EAZYNET_CHECK_URL", checkUrl);
	}

	/// <summary>No network: the connection check fails and the OS reports no reachability.</summary>
	protected static void Offline()
	{
		Environment.SetEnvironmentVariable("EAZYNET_CHECK_URL", null);
		Application.internetReachability = NetworkReachability.NotReachable;
	}

	/// <summary>Runs frames (giving the network time) until `done` holds, at most `seconds`.</summary>
	protected void RunUntil(Func<bool> done, float seconds = 10f)
	{
		// t counts game time, so 10 s is at most 500 frames. The short sleep gives the network
		// threads real time between frames.
		for (float t = 0; t < seconds && !done(); t += 0.02f) { Engine.Frame(0.02f); Thread.Sleep(2); }
		// The loop also ends on timeout, so done is asked once more.
		Assert.True(done(), "waited in vain");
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
		// Every GameObject already has a Transform, so Part<Transform> returns that one instead of
		// adding a second.
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}
}
