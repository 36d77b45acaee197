/*
 * Passes a shot hit from Game_control on to the Target_hit_control on the parent object, along
 * with this target's add_score. Start needs a parent to find it.
 */
using System;
using UnityEngine;

[Serializable]
public class Target_control : MonoBehaviour
{
	public Game_control script_control;

	public Target_hit_control target_hit_control;

	public int add_score = 0;

	public virtual void Start()
	{
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
		target_hit_control = (Target_hit_control)transform.parent.gameObject.GetComponent("Target_hit_control");
	}

	public virtual void Hit()
	{
		target_hit_control.hit(add_score);
	}
}
