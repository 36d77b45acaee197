/*
 * Swaps this renderer's texture each frame between an idle and an active image. The tablet pair is
 * used when tablet is set and the bullet pair otherwise. Game_control's fl_tablet_act or
 * fl_bullet_act picks the active image, and Game_control clears both flags after each shot.
 */
using System;
using UnityEngine;

[Serializable]
public class Bullet_tablet_active_control : MonoBehaviour
{
	public Game_control script_control;

	public Texture textureTablet;

	public Texture textureTabletAct;

	public Texture textureBullet;

	public Texture textureBulletAct;

	public bool tablet = true;

	public virtual void Start()
	{
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
	}

	public virtual void Update()
	{
		if (tablet)
		{
			if (script_control.fl_tablet_act)
			{
				renderer.material.mainTexture = textureTabletAct;
			}
			else
			{
				renderer.material.mainTexture = textureTablet;
			}
		}
		else if (script_control.fl_bullet_act)
		{
			renderer.material.mainTexture = textureBulletAct;
		}
		else
		{
			renderer.material.mainTexture = textureBullet;
		}
	}
}
