/*
 * Plays each game script on a scene built in code, driving Engine.Frame with clicks, key presses
 * and touches, and checks the drawn lines, the loaded level and the time scale. Every test shares
 * the engine's static state. The constructor resets that state before each test, and test
 * parallelization is turned off. Place sets a script's screen divisors so a button lands on a
 * known rect, and Press clicks 10 pixels inside that rect. PressLevelButtons and PlayPauseMenu run
 * one sequence of presses over several scripts that differ only in their fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its scene in code, as a host does, and plays it frame by frame.
public class ScriptTests
{
	/// <summary>
	/// xUnit builds a new instance per test. LoadLevel(0) drops the last test's objects and
	/// coroutines, and timeScale is reset because a load keeps it. A 1000 × 500 screen makes the
	/// divisors give whole-number rects.
	/// </summary>
	public ScriptTests()
	{
		Application.LoadLevel(0);
		Time.timeScale = 1;
		Screen.width = 1000;
		Screen.height = 500;
	}

	static T Add<T>(string name = "object") where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static Texture Tex(string name)
	{
		return new Texture { name = name };
	}

	// Sets the four divisors (names ending in suffix) for the rect (250, 500 / posy, 100, 50).
	static void Place(object script, string suffix, float posy, string names = "posx posy widt heigh")
	{
		// With posy 2 the rect is (1000 / 4, 500 / 2, 1000 / 10, 500 / 10) = (250, 250, 100, 50);
		// with posy 5 its y is 100.
		var values = new[] { 4f, posy, 10f, 10f };
		var fields = names.Split(' ');
		for (int i = 0; i < 4; i++)
			script.GetType().GetField(fields[i] + suffix).SetValue(script, values[i]);
	}

	// Clicks inside the rect that Place gave for posy, in the next frame.
	static void Press(float posy)
	{
		// Press(2) clicks (260, 260) and Press(10) clicks (260, 60); each lies inside its rect,
		// given Rect.Contains' half-open edges.
		Click(new Vector2(260, 500 / posy + 10));
	}

	static void Click(Vector2 point)
	{
		// A click lasts only the frame after it, so the frame runs at once.
		Engine.Click(point.x, point.y);
		Engine.Frame();
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	[Fact]
	public void MenuButtonLoadsLevelTwoAndTheMenuGoesWithItsScene()
	{
		Add<Menu>().texturebutton = Tex("play");
		Engine.Frame();
		Assert.Equal(new[] { "Button play (550, 400, 100, 100)" }, Engine.drawn);
		Click(new Vector2(560, 410));
		// The load happens inside the click's frame, with no extra frame needed.
		Assert.Equal(2, Application.loadedLevel);
		Engine.Frame();
		// The load cleared the scene, Menu included, so the next frame draws nothing.
		Assert.Empty(Engine.drawn);
	}

	[Fact]
	public void Menu2ButtonsLoadTheirIndicesCutToInt()
	{
		// 2.9 loads 2 and 3.2 loads 3: the indices are cut toward zero, not rounded.
		foreach (var (posy, level) in new[] { (2f, 2), (5f, 3) })
		{
			var menu = Add<Menu2>();
			Place(menu, "", 2);
			Place(menu, "2", 5);
			menu.LevelIndex = 2.9f;
			menu.LevelTwoIndex = 3.2f;
			Press(posy);
			Assert.Equal(level, Application.loadedLevel);
		}
	}

	[Fact]
	public void OneClickPressesOneButton()
	{
		// Both buttons share one rect; GUI.Button uses up the click, so only the first one checked
		// loads.
		var menu = Add<Menu2>();
		Place(menu, "", 2);
		Place(menu, "2", 2);
		menu.LevelIndex = 4;
		menu.LevelTwoIndex = 5;
		Press(2);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void EachScaledButtonLoadsItsLevel()
	{
		var types = typeof(Menu).Assembly.GetTypes().Where(type => type.Name.StartsWith("ScaledButtonLevel")).ToList();
		// Found by name prefix; the count guards against a button type being added or lost.
		Assert.Equal(19, types.Count);
		foreach (var type in types)
		{
			// The digits in the name give the level, for example 12 for a name ending in 12; the
			// texture field carries the same number.
			var level = int.Parse(new string(type.Name.Where(char.IsDigit).ToArray()));
			var button = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(new GameObject(type.Name), null);
			type.GetField("texturebutton" + level).SetValue(button, Tex("level"));
			Place(button, "", 2);
			Press(2);
			Assert.Equal("Button level (250, 250, 100, 50)", Engine.drawn.Single());
			Assert.Equal(level, Application.loadedLevel);
		}
	}

	[Fact]
	public void ScaledButtonNoLoadOnlyShowsItsTexture()
	{
		var button = Add<ScaledButtonNoLoad>();
		button.texture1 = Tex("title");
		Place(button, "", 2);
		Press(2);
		Assert.Equal(new[] { "Button title (250, 250, 100, 50)" }, Engine.drawn);
		// 0 is the level the constructor loaded, so nothing else was loaded.
		Assert.Equal(0, Application.loadedLevel);
	}

	// On a paused script from make, a press on the text row (posy 10) loads nothing and check looks
	// at that frame; the buttons at posy 2 and 5 load 4 and 5 with time running.
	static void PressLevelButtons(Func<MonoBehaviour> make, Action<MonoBehaviour> check)
	{
		foreach (var (posy, level) in new[] { (2f, 4), (5f, 5) })
		{
			// Reloads 0 each pass, because the first pass's press loaded level 4 and cleared the
			// scene.
			Application.LoadLevel(0);
			var script = make();
			Place(script, "", 2);
			Place(script, "2", 5);
			Place(script, "3", 10);
			script.GetType().GetField("LevelOneIndex").SetValue(script, 4f);
			script.GetType().GetField("LevelTwoIndex").SetValue(script, 5f);
			// Time is stopped first, so the check of 1 after a press shows the script restarted
			// it.
			Time.timeScale = 0;
			Press(10);
			check(script);
			Assert.Equal(0, Application.loadedLevel);
			Press(posy);
			Assert.Equal(level, Application.loadedLevel);
			Assert.Equal(1, Time.timeScale);
		}
	}

	[Fact]
	public void LevelSelectMenuHidesPauseAndLoadsWithTimeRunning()
	{
		PressLevelButtons(() =>
		{
			var menu = Add<LevelSelectMenu>();
			menu.Pause = new GameObject("pause");
			menu.Text = Tex("text");
			return menu;
		}, menu =>
		{
			Assert.False(((LevelSelectMenu)menu).Pause.activeSelf);
			// The text button at posy 10 is drawn last.
			Assert.Equal("Button text (250, 50, 100, 50)", Engine.drawn.Last());
		});
	}

	[Fact]
	public void LoseScreenShowsBothTextsAndLoadsWithTimeRunning()
	{
		PressLevelButtons(() =>
		{
			var lose = Add<LoseSc>();
			lose.Text = Tex("text");
			lose.Text2 = Tex("text2");
			Place(lose, "4", 1.25f);
			return lose;
		}, lose => Assert.Equal(new[] { "Button text (250, 50, 100, 50)", "Button text2 (250, 400, 100, 50)" }, Engine.drawn.Skip(2)));
	}

	[Fact]
	public void PauseStartsTimeThenItsButtonFreezesItAndSwapsPanels()
	{
		var gameplay = new GameObject("gameplay");
		var pause = gameplay.AddComponent<Pause>();
		pause.GameplayPanel = gameplay;
		pause.PausePanel = new GameObject("pause panel");
		pause.QuitPanel = new GameObject("quit panel");
		pause.PausePanel.SetActive(false);
		pause.QuitPanel.SetActive(false);
		Place(pause, "", 2);
		Time.timeScale = 0;
		// One frame with time stopped shows that Pause sets the time scale to 1 when it starts.
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Press(2);
		Assert.Equal(0, Time.timeScale);
		Assert.True(pause.PausePanel.activeSelf && pause.QuitPanel.activeSelf);
		Assert.False(gameplay.activeSelf);
		Engine.Frame();
		// The gameplay panel holding Pause is now inactive, and the other panels hold no scripts,
		// so nothing is drawn.
		Assert.Empty(Engine.drawn);
	}

	[Fact]
	public void Pause3ResumesRestartsAndGoesToTheMenu()
	{
		Pause3 Paused()
		{
			// The script's own object is the pause panel, so resuming deactivates the panel that
			// holds it.
			var pause = Add<Pause3>("pause panel");
			pause.PausePanel = pause.gameObject;
			pause.QuitPanel = new GameObject("quit panel");
			pause.GameplayPanel = new GameObject("gameplay");
			pause.GameplayPanel.SetActive(false);
			Place(pause, "", 2);
			Place(pause, "2", 5);
			Place(pause, "3", 10);
			pause.RestartLevelIndex = 6;
			pause.MenuLevelIndex = 7;
			Time.timeScale = 0;
			return pause;
		}
		var resumed = Paused();
		Press(2);
		Assert.Equal(1, Time.timeScale);
		Assert.False(resumed.PausePanel.activeSelf || resumed.QuitPanel.activeSelf);
		Assert.True(resumed.GameplayPanel.activeSelf);
		Assert.Equal(0, Application.loadedLevel);
		foreach (var (posy, level) in new[] { (5f, 6), (10f, 7) })
		{
			Paused();
			Press(posy);
			Assert.Equal(level, Application.loadedLevel);
			Assert.Equal(1, Time.timeScale);
		}
	}

	[Fact]
	public void Pause4RestartsPause5GoesToTheMenuPause2OnlyDrawsBack()
	{
		var restart = Add<Pause4>();
		restart.RestartLevelIndex = 6;
		Place(restart, "2", 2);
		Time.timeScale = 0;
		Press(2);
		Assert.Equal(6, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		var menu = Add<Pause5>();
		menu.MenuLevelIndex = 7;
		Place(menu, "3", 2);
		Time.timeScale = 0;
		Press(2);
		Assert.Equal(7, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		var back = Add<Pause2>();
		back.Back = Tex("back");
		Place(back, "4", 2);
		Press(2);
		Assert.Equal(new[] { "Button back (250, 250, 100, 50)" }, Engine.drawn);
		// Pause2 only draws its button: the press leaves level 7 in place.
		Assert.Equal(7, Application.loadedLevel);
	}

	// Pause, Resume, pause and Restart; then, in the new level, pause and Exit.
	static void PlayPauseMenu(Action make, Vector2 pause, Vector2 resume, Vector2 restart, Vector2 exit, int restartLevel)
	{
		make();
		Click(pause);
		// The press frame leaves time running; the scale turns 0 only after the next frame.
		Assert.Equal(1, Time.timeScale);
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		// The second word of each drawn line is the texture name: the pause button is gone and the
		// three menu buttons show, in this order.
		Assert.Equal(new[] { "resume", "restart", "exit" }, Engine.drawn.Select(line => line.Split(' ')[1]));
		Click(resume);
		Assert.Equal(1, Time.timeScale);
		Engine.Frame();
		Assert.StartsWith("Button pause ", Engine.drawn.Single());
		Click(pause);
		Engine.Frame();
		Click(restart);
		Assert.Equal(restartLevel, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		// The restart load cleared the scene, so the script is built again.
		make();
		Engine.Frame();
		Assert.StartsWith("Button pause ", Engine.drawn.Single());
		Click(pause);
		Engine.Frame();
		Click(exit);
		// Exit loads level 0 with time running again.
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	static void SetPauseTextures(object script)
	{
		// The fields PauseTexture, Resume, Restart and Exit get the textures pause, resume,
		// restart and exit, matching what PlayPauseMenu reads.
		foreach (var field in new[] { "PauseTexture", "Resume", "Restart", "Exit" })
			script.GetType().GetField(field).SetValue(script, Tex(field == "PauseTexture" ? "pause" : field.ToLower()));
	}

	[Fact]
	public void PauseSummerPausesOnTheNextUpdateAndItsMenuWorks()
	{
		PlayPauseMenu(() =>
		{
			var pause = Add<PauseSummer>();
			SetPauseTextures(pause);
			// The names x y w h with suffix 1 set x1, y1, w1 and h1: pause at y 50, resume at 100,
			// restart at 250 and exit at 400; each click point lies 10 pixels inside its rect.
			Place(pause, "1", 10, "x y w h");
			Place(pause, "2", 5, "x y w h");
			Place(pause, "3", 2, "x y w h");
			Place(pause, "4", 1.25f, "x y w h");
		}, new Vector2(260, 60), new Vector2(260, 110), new Vector2(260, 260), new Vector2(260, 410), 1);
	}

	[Fact]
	public void PauseWinterPausesOnTheNextUpdateAndItsMenuWorks()
	{
		Screen.width = 1180;
		Screen.height = 640;
		Add<PauseWinter>().PauseTexture = Tex("pause");
		Engine.Frame();
		// On a 1180 × 640 screen PauseWinter places its pause button here, and (1010, 20) below
		// falls inside it.
		Assert.Equal("Button pause (1000, 10, 166, 53)", Engine.drawn.Single());
		// Clears this first PauseWinter so PlayPauseMenu starts with one script; the screen size
		// stays.
		Application.LoadLevel(0);
		PlayPauseMenu(() => SetPauseTextures(Add<PauseWinter>()), new Vector2(1010, 20), new Vector2(400, 100),
			new Vector2(400, 350), new Vector2(400, 480), 2);
	}

	[Fact]
	public void LoadWinterShowsAGrowingBarUntilItsLevelLoads()
	{
		var loader = Add<LoadWinter>();
		loader.levelName = "Winter";
		loader.GUITextureBackground = Tex("background");
		loader.backgroundBar = Tex("back");
		loader.lineBar = Tex("line");
		var log = new StringWriter();
		var console = Console.Out;
		// Debug.Log writes to Console, so redirecting it captures the loader's progress lines.
		Console.SetOut(log);
		Engine.Frame();
		// The first frame draws only the full-screen background; the bar appears from the next
		// frame on.
		Assert.Equal(new[] { "Texture background (0, 0, 1000, 500)" }, Engine.drawn);
		var bars = new List<string>();
		// At most 20 frames. The loop stops once the awaited load switches the level to "Winter".
		for (int i = 0; i < 20 && Application.loadedLevelName != "Winter"; i++)
		{
			Engine.Frame();
			Assert.Equal(new[] { "Label Loading... (430, 396, 512, 30)", "Texture back (200, 416, 512, 10)" }, Engine.drawn.Skip(1).Take(2));
			bars.Add(Engine.drawn.Last());
		}
		Console.SetOut(console);
		Assert.Equal("Winter", Application.loadedLevelName);
		// Bar widths are 512 × 0.25, 0.5 and 0.75. AsyncOperation advances 0.25 a frame and loads
		// its level on reaching 1, so no full bar is drawn.
		Assert.Equal(new[] { "Texture line (200, 416, 128, 10)", "Texture line (200, 416, 256, 10)", "Texture line (200, 416, 384, 10)" }, bars);
		Assert.Equal("Loading... \nLoading 0%\nLoading 25%\nLoading 50%\nLoading 75%\n", log.ToString().Replace("\r", ""));
	}

	[Fact]
	public void LevelsLoadsItsLevelOnATouchInsideItsTexture()
	{
		Action<string> levelsFor = name =>
		{
			var levels = Add<Levels>();
			levels.LvLName = name;
			levels.Texture = levels.gameObject.AddComponent<GUITexture>();
			levels.Texture.pixelInset = new Rect(100, 100, 50, 50);
		};
		levelsFor("Summer");
		// (90, 120) lies left of the texture's (100, 100, 50, 50) inset, so ten frames load
		// nothing.
		Engine.Touch(90, 120);
		Frames(10);
		Assert.Equal(0, Application.loadedLevel);
		// Two touches inside the inset in one frame load nothing either.
		Engine.Touch(120, 120);
		Engine.Touch(130, 130);
		Engine.Frame();
		Assert.Equal(0, Application.loadedLevel);
		// The finger stays down a second frame: still one load, so none comes after it.
		Engine.Touch(120, 120);
		Frames(3);
		Assert.Equal("Summer", Application.loadedLevelName);
		// A Levels script added to the Summer scene must also load on its own touch.
		levelsFor("Winter");
		Engine.Frame();
		Engine.Touch(120, 120);
		Frames(10);
		Assert.Equal("Winter", Application.loadedLevelName);
	}

	[Fact]
	public void LevelTriggerLoadsOnlyForThePlayer()
	{
		var exit = new GameObject("exit");
		exit.AddComponent<LevelTrigger>();
		// An untagged collider leaves the level as it is; only the one tagged Player below loads
		// "Load".
		exit.SendMessage("OnTriggerEnter", Add<Collider>("rock"));
		Assert.Equal(0, Application.loadedLevel);
		var player = Add<Collider>("player");
		player.tag = "Player";
		exit.SendMessage("OnTriggerEnter", player);
		Assert.Equal("Load", Application.loadedLevelName);
	}

	[Fact]
	public void FollowEndsBehindAndAboveTheTargetLookingAtIt()
	{
		var target = new GameObject("player").transform;
		target.position = new Vector3(3, 1, 0);
		// At a yaw of 90 the target faces +x. The camera should settle 10 units behind it and 5
		// above: (3 − 10, 1 + 5, 0) = (−7, 6, 0).
		target.eulerAngles = new Vector3(0, 90, 0);
		var camera = Add<Follow>("camera");
		camera.target = target;
		// 300 frames is 6 s of time, enough for the follow to settle to two decimals.
		Frames(300);
		var position = camera.transform.position;
		Assert.Equal(new[] { -7.0, 6, 0 }, new[] { position.x, position.y, position.z }.Select(v => Math.Round(v, 2)));
		Assert.Equal(90, camera.transform.eulerAngles.y, 1);
		// Looking down 5 over 10 units gives a pitch of atan(0.5), about 26.6 degrees.
		Assert.Equal(Math.Atan2(5, 10) * 180 / Math.PI, camera.transform.eulerAngles.x, 1);
		// With no target the camera stays where it was.
		camera.target = null;
		Frames(10);
		Assert.Equal(position, camera.transform.position);
	}

	[Fact]
	public void FollowTurnsTheShortWayAcrossZero()
	{
		var target = new GameObject("player").transform;
		target.eulerAngles = new Vector3(0, 350, 0);
		var camera = Add<Follow>("camera");
		camera.target = target;
		camera.transform.eulerAngles = new Vector3(0, 10, 0);
		Engine.Frame();
		// From 10 toward 350 the short way is −20, so after one frame y falls to 8.8 rather than
		// rising.
		Assert.Equal(8.8, camera.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void ChangeWaterShowsTheNextWaterOnEachKeyAndWraps()
	{
		var waters = new[] { new GameObject("a"), new GameObject("b"), new GameObject("c") };
		Add<ChangeWater>().waters = waters;
		var shown = new List<string>();
		for (int i = 0; i < 4; i++)
		{
			Engine.PressKey();
			Engine.Frame();
			shown.Add(waters.Single(water => water.activeSelf).name);
		}
		Engine.Frame();
		// The first key shows b, so each key shows the next water and c wraps to a; the frame
		// without a key keeps b.
		Assert.Equal(new[] { "b", "c", "a", "b" }, shown);
		Assert.True(waters[1].activeSelf);
	}

	[Fact]
	public void WaterMovementSlidesTheTextureAndStandsStillWhilePaused()
	{
		var water = Add<WaterMovement>("water");
		var material = water.gameObject.AddComponent<Renderer>().material;
		water.speed = 2;
		water.alpha = 0.25f;
		water.waveScale = 4;
		Frames(3);
		// Time.time keeps growing across tests, so the expected offset is computed from it: a
		// ping-pong of time × speed over 0..100, scaled by 0.15.
		var climb = Time.time * 2 % 200;
		Assert.Equal((climb < 100 ? climb : 200 - climb) * 0.15, material.mainTextureOffset.x, 3);
		Assert.Equal(material.mainTextureOffset.x, material.mainTextureOffset.y);
		Assert.Equal(0.25f, material.color.a);
		Assert.Equal(new[] { 4f, 4f }, new[] { material.mainTextureScale.x, material.mainTextureScale.y });
		var offset = material.mainTextureOffset;
		// At scale 0 the frames add no time, so the offset stays put.
		Time.timeScale = 0;
		Frames(3);
		Assert.Equal(offset, material.mainTextureOffset);
	}
}
