using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests play one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The example's host on its real scenes, from a fresh prefs file and a set seed.</summary>
public class Play
{
	public readonly Game_host host;

	public Play(int height = 720, params string[] saved)
	{
		string prefs = Path.GetTempFileName();
		File.WriteAllLines(prefs, saved);
		UnityEngine.Random.seed = 7;
		host = new Game_host(prefs, 1280, height, TextWriter.Null);
	}

	public GUI_main_menu menu { get { return (GUI_main_menu)GameObject.Find("Menu").GetComponent("GUI_main_menu"); } }
	public Game_control game { get { return (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control"); } }

	public static int Pref(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	public static bool Drawn(string call)
	{
		return GUI.drawList.Any(c => c.Contains(call));
	}

	public static Transform Find(string name)
	{
		GameObject found = GameObject.Find(name);
		return found == null ? null : found.transform;
	}

	/// <summary>Starts a level as its wave button does, closes the loading screen and takes the scope.</summary>
	public Play Level(int level, int arcade = 1, int weapon = 1)
	{
		PlayerPrefs.SetInt("NextLevel", level);
		PlayerPrefs.SetInt("ArcadeMod", arcade);
		PlayerPrefs.SetInt("CurWeapon", weapon);
		Application.LoadLevel("level1");
		host.Wait(0.1f);
		host.Tap(640, 400);
		host.Tap(640, 36);
		return this;
	}

	/// <summary>Holds the joystick so that the aim point reaches the point, then lets the scope follow.</summary>
	public void AimAt(Vector3 point)
	{
		Vector3 d = point - game.target.position;
		int frames = 30 * (1 + (int)Math.Max(0, -d.y / 20));
		double k = frames * Time.deltaTime * 1.7e-5;
		host.Hold(256 + (float)Math.Cbrt(d.x / k), 612 - (float)Math.Cbrt(d.y / k), frames / 30f);
		host.Wait(1);
	}

	/// <summary>Aims at the target, turns an arcade test shot off and fires.</summary>
	public void Shoot(string target, bool testShotOff = true)
	{
		AimAt(Find(target).position);
		if (testShotOff && game.fl_test_shot_act)
		{
			host.Tap(1200, 220);
		}
		host.Tap(1200, 680);
	}
}
