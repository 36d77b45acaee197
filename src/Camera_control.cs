/*
 * Turns the camera toward target after every Update each frame, reading the optic mode and aim
 * offsets from the Game_control that Start finds by name.
 */
using System;
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]
[Serializable]
public class Camera_control : MonoBehaviour
{
	public Game_control script_control;

	public Transform target;

	public float damping = 10;

	public bool smooth = true;

	public Quaternion rotation;

	public virtual void LateUpdate()
	{
		if (target)
		{
			// In optic mode the look rotation is nudged by the horizontal and vertical aim offsets
			// and eased in at damping per second. In mode 0, Slerp clamps the t of 1000 to 1, so
			// the camera snaps straight onto the target.
			if (script_control.type_optic != 0)
			{
				rotation = Quaternion.LookRotation(target.position - transform.position);
				rotation.y = rotation.y + (script_control.Offset / 2000);
				rotation.x = rotation.x + (script_control.Offset_grav / 3000);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
			{
				rotation = Quaternion.LookRotation(target.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 1000);
			}
		}
	}

	public virtual void Start()
	{
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
	}
}
