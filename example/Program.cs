/*
 * Builds each level's objects in code whenever the loaded level changes, then plays a fixed run of
 * clicks, frames and one trigger, printing the level, time scale, camera and drawn controls after
 * each step. Build looks up the levels table by Loaded(), which gives the level name or else its
 * index. It remembers the last key, so a level is built once per load. Step calls Build again
 * after every frame because any frame's click or loader can swap the level. Level fills the shared
 * player, camera and exit fields that Step and Main read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Does the engine host's part: builds each level in code when it is loaded, then plays the game's
// screens with clicks and a trigger, printing what each step leaves on screen.
public static class Program
{
	/// <summary>
	/// Keys are what Loaded() returns: "0" before any load, "2" after LoadLevel(2), or the name
	/// given to LoadLevel(string). "2" and "Winter" share one builder.
	/// </summary>
	static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>
	{
		{ "0", MainMenu },
		{ "2", Level },
		{ "Load", Loading },
		{ "Winter", Level }
	};
	/// <summary>
	/// Key of the last level built; a load that gives the same key again builds nothing.
	/// </summary>
	static string built;
	static Collider player;
	static Transform camera;
	static GameObject exit;

	public static void Main()
	{
		Step("main menu", 1);
		Engine.Click(560, 410);
		Step("click on the menu's button", 1);
		Step("a few frames", 5);
		Engine.Click(1100, 30);
		Step("click on the pause button", 1);
		Step("frames while paused", 5);
		Engine.Click(330, 190);
		Step("click on Resume", 3);
		// With no physics, the trigger is raised by calling OnTriggerEnter by message, passing the
		// player's collider.
		exit.SendMessage("OnTriggerEnter", player);
		// No frame runs here: the trigger has already loaded "Load", and Step's Build creates its
		// loader.
		Step("the player reaches the exit", 0);
		// Each pass runs one frame; the loop ends once the loader's level replaces "Load".
		while (Loaded() == "Load")
			Step("loading", 1);
		Step("the loaded level", 1);
	}

	static string Loaded()
	{
		// LoadLevel(int) leaves the name empty, so the index is used instead: after LoadLevel(2)
		// this gives "2".
		return Application.loadedLevelName != "" ? Application.loadedLevelName : Application.loadedLevel.ToString();
	}

	static void Build()
	{
		if (built == Loaded())
			return;
		built = Loaded();
		// Cleared before building, so only a level that sets a camera makes Step move the player.
		camera = null;
		// A key missing from levels throws KeyNotFoundException here.
		levels[built]();
	}

	// Builds a newly loaded level and runs the frames, the player (where the level has a camera on
	// one) walking 5 units a second of scaled time before each; then prints the screen.
	static void Step(string what, int frames)
	{
		Console.WriteLine("== " + what);
		Build();
		for (int i = 0; i < frames; i++)
		{
			// Engine.Frame makes each frame 0.02 s of scaled time, so 0.1 × timeScale per frame is
			// 5 units a second; at scale 0, while paused, the player stands still.
			if (camera)
			{
				var position = player.transform.position;
				position.z += 0.1f * Time.timeScale;
				player.transform.position = position;
			}
			Engine.Frame();
			Build();
		}
		Console.WriteLine("   level {0}, time scale {1}, camera {2}", Loaded(), Time.timeScale,
			camera ? camera.position.ToString() : "none");
		foreach (var line in Engine.drawn)
			Console.WriteLine("   " + line);
	}

	static Texture Tex(string name)
	{
		return new Texture { name = name };
	}

	static void MainMenu()
	{
		new GameObject("Menu").AddComponent<Menu>().texturebutton = Tex("play");
	}

	static void Level()
	{
		var gameplay = new GameObject("Gameplay panel");
		var pausePanel = new GameObject("Pause panel");
		var quitPanel = new GameObject("Quit panel");
		var pause = gameplay.AddComponent<Pause>();
		pause.buttonP = Tex("pause");
		pause.posx = 1.2f;
		pause.posy = 50;
		pause.widt = 10;
		pause.heigh = 10;
		pause.PausePanel = pausePanel;
		pause.QuitPanel = quitPanel;
		pause.GameplayPanel = gameplay;

		var menu = pausePanel.AddComponent<Pause3>();
		menu.Resume = Tex("resume");
		menu.Restart = Tex("restart");
		menu.Menu = Tex("menu");
		menu.posx = menu.posx2 = menu.posx3 = 4;
		menu.widt = menu.widt2 = menu.widt3 = 2;
		menu.heigh = menu.heigh2 = menu.heigh3 = 8;
		menu.posy = 4;
		menu.posy2 = 2;
		menu.posy3 = 1.5f;
		menu.RestartLevelIndex = 2;
		menu.PausePanel = pausePanel;
		menu.QuitPanel = quitPanel;
		menu.GameplayPanel = gameplay;
		// Engine.Frame skips inactive objects, so at first only the gameplay panel's Pause runs.
		pausePanel.SetActive(false);
		quitPanel.SetActive(false);

		player = new GameObject("Player").AddComponent<Collider>();
		// LevelTrigger reacts only to a collider tagged Player, so this tag lets Main's trigger
		// load.
		player.tag = "Player";
		var follow = new GameObject("Camera").AddComponent<Follow>();
		follow.target = player.transform;
		camera = follow.transform;
		new GameObject("Water").AddComponent<Renderer>().gameObject.AddComponent<WaterMovement>();
		exit = new GameObject("Exit");
		exit.AddComponent<LevelTrigger>();
	}

	static void Loading()
	{
		var loader = new GameObject("Loading").AddComponent<LoadWinter>();
		loader.levelName = "Winter";
		loader.GUITextureBackground = Tex("background");
		loader.backgroundBar = Tex("bar");
		loader.lineBar = Tex("line");
	}
}
