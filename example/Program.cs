// The start: does the engine's part for two scenes of the game through the engine stand-in, clicks
// Campaign on the main menu and prints the scene that loads and what its screen draws.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Host.Reset();
		Host.Scene(0, "MainMenu", () =>
		{
			var menu = new GameObject("MainMenu");
			menu.AddComponent<AudioSource>();
			MainMenuGUI gui = menu.AddComponent<MainMenuGUI>();
			gui.sound = new AudioClip { name = "click" };
			gui.PanelR = new Rect(340, 100, 600, 600);
			gui.NewGameR = new Rect(490, 250, 300, 80);
			gui.MusicR = gui.MusicOffR = new Rect(490, 350, 300, 80);
			gui.SoundR = gui.SoundOffR = new Rect(490, 450, 300, 80);
			gui.EquipR = new Rect(490, 550, 300, 80);
			var music = new GameObject("GameMusic");
			music.AddComponent<AudioSource>();
			music.AddComponent<MusicManager>().sound = new AudioClip { name = "theme" };
			music.AddComponent<MyUnitySingleton>();
		});
		Host.Scene(1, "MissionSelect", () =>
		{
			var select = new GameObject("MissionSelect");
			select.AddComponent<AudioSource>();
			select.AddComponent<MissionSelection4>().startR = new Rect(1000, 650, 200, 80);
		});

		Host.Load(0);
		Host.Step(3);
		Console.WriteLine("Scene: " + Application.loadedLevelName);
		Print();
		Host.Click(640, 290);
		Host.Step(3);
		Console.WriteLine("Clicked Campaign.");
		Console.WriteLine("Scene: " + Application.loadedLevelName);
		Print();
	}

	static void Print()
	{
		foreach (string text in Host.Texts)
		{
			if (text != "") Console.WriteLine("  drawn: " + text.Replace("\n", " "));
		}
	}
}
