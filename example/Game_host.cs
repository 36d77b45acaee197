using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The engine player's part: registers the scenes, loads "Menu" and runs the frames that each
/// typed command asks for. Coordinates are screen pixels from the top left.
/// </summary>
public class Game_host
{
	public TextWriter output;
	readonly string prefsFile;
	float pointerX;
	float pointerY;
	string scene;
	int ads = AdvertisementHandler.requests;

	public Game_host(string prefsFile, int width, int height, TextWriter output)
	{
		this.prefsFile = prefsFile;
		this.output = output;
		UnityEngine.Screen.width = width;
		UnityEngine.Screen.height = height;
		Application.quitRequested = false;
		PlayerPrefs.UseFile(prefsFile);
		Engine.RegisterScene("Menu", Scenes.Menu);
		Engine.RegisterScene("level1", Scenes.Level);
		Engine.LoadLevel("Menu");
		// The player runs the loaded scene's first frame at once.
		Frame(null, KeyCode.None);
	}

	public bool quit { get { return Application.quitRequested; } }

	/// <summary>Runs one command line; a line it can't read gets a one-line message.</summary>
	public void Run(string line)
	{
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		float[] n = new float[words.Length - 1];
		if (!words.Skip(1).Select((w, i) => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out n[i])).All(ok => ok))
		{
			n = null;
		}
		string command = words[0] + "/" + (n == null ? -1 : n.Length);
		switch (command)
		{
			case "tap/2":
				Tap(n[0], n[1]);
				break;
			case "hold/3":
				Hold(n[0], n[1], n[2]);
				break;
			case "drag/4":
				Drag(n[0], n[1], n[2], n[3]);
				break;
			case "wait/1":
				Wait(n[0]);
				break;
			case "screen/0":
				output.Write(ScreenText());
				break;
			case "prefs/0":
				output.Write(File.Exists(prefsFile) ? File.ReadAllText(prefsFile) : "");
				break;
			case "quit/0":
				Application.Quit();
				break;
			default:
				if (line.Trim() == "key escape")
				{
					Frame(null, KeyCode.Escape);
				}
				else
				{
					output.WriteLine("can't read: " + line.Trim());
				}
				break;
		}
	}

	public void Tap(float x, float y)
	{
		Hold(x, y, 0);
	}

	/// <summary>A press at x, y held for the seconds given, released, and one frame after.</summary>
	public void Hold(float x, float y, float seconds)
	{
		pointerX = x;
		pointerY = y;
		Frame(TouchPhase.Began, KeyCode.None);
		for (int i = 0; i < Math.Round(seconds * 30); i++)
		{
			Frame(TouchPhase.Stationary, KeyCode.None);
		}
		Frame(TouchPhase.Ended, KeyCode.None);
		Frame(null, KeyCode.None);
	}

	/// <summary>A press at the first point moved to the second over ten frames, released, and one frame after.</summary>
	public void Drag(float x1, float y1, float x2, float y2)
	{
		for (int i = 0; i <= 11; i++)
		{
			float t = Math.Min(i, 10) / 10f;
			pointerX = x1 + (x2 - x1) * t;
			pointerY = y1 + (y2 - y1) * t;
			Frame(i == 0 ? TouchPhase.Began : i == 11 ? TouchPhase.Ended : TouchPhase.Moved, KeyCode.None);
		}
		Frame(null, KeyCode.None);
	}

	public void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 30); i++)
		{
			Frame(null, KeyCode.None);
		}
	}

	public void Frame(TouchPhase? phase, KeyCode key)
	{
		if (quit)
		{
			return;
		}
		Input.SetFrame(pointerX, pointerY, phase, key);
		Engine.Frame();
		Loaded();
	}

	/// <summary>Prints a scene load and a new ad request that the last frame made.</summary>
	void Loaded()
	{
		if (scene != Application.loadedLevelName)
		{
			scene = Application.loadedLevelName;
			output.WriteLine("scene " + scene + " loaded");
		}
		if (ads != AdvertisementHandler.requests)
		{
			ads = AdvertisementHandler.requests;
			output.WriteLine("ads requested");
		}
	}

	/// <summary>The last frame's GUI calls, the enabled renderers of active objects, the cameras and the audio that plays.</summary>
	public string ScreenText()
	{
		StringWriter text = new StringWriter();
		foreach (string call in GUI.drawList)
		{
			text.WriteLine("gui " + call);
		}
		GameObject[] active = Engine.objects.Where(o => o.active).ToArray();
		foreach (GameObject o in active.Where(o => o.renderer != null && o.renderer.enabled))
		{
			Material m = o.renderer.material;
			text.WriteLine("renderer " + Named(o) + " texture " + (m.mainTexture == null ? "none" : m.mainTexture.name) + " offset " + m.mainTextureOffset + " color " + m.color);
		}
		foreach (GameObject o in active.Where(o => o.camera != null))
		{
			text.WriteLine("camera " + Named(o) + (o.camera.enabled ? " enabled" : " disabled") + " fov " + o.camera.fov + " size " + o.camera.orthographicSize + " rect " + o.camera.rect);
		}
		foreach (GameObject o in active.Where(o => o.audio != null && o.audio.isPlaying))
		{
			text.WriteLine("audio " + Named(o) + " plays " + (o.audio.clip == null ? "none" : o.audio.clip.name) + (o.audio.loop ? " loop" : ""));
		}
		return text.ToString();
	}

	static string Named(GameObject o)
	{
		return (o.transform.parent == null ? "" : o.transform.parent.gameObject.name + "/") + o.name;
	}
}
