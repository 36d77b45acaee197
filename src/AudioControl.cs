/*
 * Plays the attached audio source once per shot by polling the shot flag that Game_control raises
 * each frame and clearing it after playing.
 */
using System;
using UnityEngine;

[Serializable]
public class AudioControl : MonoBehaviour
{
	public Game_control script_control;

	public virtual void Start()
	{
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
	}

	public virtual void Update()
	{
		if (script_control.fl_shot_audio)
		{
			audio.Play();
			script_control.fl_shot_audio = false;
		}
	}
}
