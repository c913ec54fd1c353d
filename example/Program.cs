// The start: the host's part only. It builds the start screen as its scene would (start_manager with
// its Texts, Images and two canvases), runs frames as a player who has not paid, with internet,
// presses fire once the screen allows it, and prints what the screen showed and the scene it loaded;
// then it builds the main menu's main_menu_GAME_SETUP and prints what that shows.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	static void Main()
	{
		Application.logMessageReceived += (text, stack, type) =>
		{
			if (type == LogType.Exception || type == LogType.Error) Console.WriteLine($"  [{type}] {text}");
		};
		Application.systemLanguage = SystemLanguage.English;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		start_manager start = null;
		Engine.BuildScene(() =>
		{
			start = new GameObject("start_manager").AddComponent<start_manager>();
			Engine.Wire(start);
			start.canvas_left.SetActive(false);
			start.canvas_right.SetActive(false);
		});

		Console.WriteLine("== START SCREEN");
		float waited = 0f;
		while (!(start.canvas_left.activeSelf && waited > 8f)) { Engine.Frame(0.02f); waited += 0.02f; }
		for (int i = 0; i < 8; i += 2) Console.WriteLine("  " + start.start_text[i].text.Replace("\n", " / "));
		Console.WriteLine($"  canvases shown after the ad: {start.canvas_left.activeSelf && start.canvas_right.activeSelf}");

		Console.WriteLine($"  fire pressed at {Time.time:F1} s");
		Input.SetButton("Mouse 0", true);
		while (SceneManager.GetActiveScene().name == null && Time.time < 30f) Engine.Frame(0.02f);
		Input.SetButton("Mouse 0", false);
		Console.WriteLine($"  screen faded to black (alpha {start.black_L.color.a:F2}), scene loaded: {SceneManager.GetActiveScene().name}");

		main_menu_GAME_SETUP menu = null;
		Engine.BuildScene(() =>
		{
			menu = new GameObject("main_menu_GAME_SETUP").AddComponent<main_menu_GAME_SETUP>();
			Engine.Wire(menu);
			menu.continue_mision_img.AddComponent<Image>();
			menu.HISCORES.gameObject.AddComponent<Animator>();
			menu.PLAYERS.gameObject.AddComponent<Animator>();
		});
		Engine.Run(4f);

		Console.WriteLine("== " + SceneManager.GetActiveScene().name);
		Console.WriteLine($"  player: {menu.PLAYER_ACTIVE_name.text}   campaign: {menu.cont_suggest_text.text} ({menu.continue_mision_text.text})");
		foreach (Text label in new[] { menu.menu2_text, menu.menu3_text, menu.menu4_text, menu.menu5_text, menu.menu7_text })
			Console.WriteLine("  " + label.text);
		Console.WriteLine($"  stages: {menu.fase1.text}, {menu.fase2.text}, {menu.fase3.text}, {menu.fase4.text}, {menu.fase5.text}");
		Console.Write("  open stages:");
		for (int i = 0; i < 5; i++) if (menu.StagesButtons[i].interactable) Console.Write(" " + (i + 1));
		Console.WriteLine(main_menu_GAME_SETUP.DEMO > 0 ? "   (demo: BUY shown)" : "");
	}
}
