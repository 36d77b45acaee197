/*
 * Draws one decimal digit of a counter by shifting this renderer's texture offset 0.1 per digit
 * value, so the texture is read as a strip of ten digits. The first set flag picks the counter:
 * Game_control's count_fire, the Tablet preference or the Bullet preference. A number of 1 shows
 * tens and 2 shows units, and any other number leaves the texture as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class Count_fire_tablet_control : MonoBehaviour
{
	public Game_control script_control;

	public int number = 0;

	public Vector2 offset = default(Vector2);

	public bool fire_simple_ind = false;

	public bool tablet_ind = false;

	public bool super_bullet_ind = false;

	public virtual void Start()
	{
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
		offset.y = 0;
		offset.x = 0;
	}

	public virtual void Update()
	{
		if (fire_simple_ind)
		{
			switch (number)
			{
				case 1:
				{
					// Integer division drops the units: count_fire 37 gives (37 - 7) / 10 = 3,
					// offset 0.3.
					offset.x = (script_control.count_fire - script_control.count_fire % 10) / 10 * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}

				case 2:
				{
					// count_fire 37 gives 7, offset 0.7.
					offset.x = (script_control.count_fire % 10) * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}
			}
		}
		else if (tablet_ind)
		{
			switch (number)
			{
				case 1:
				{
					offset.x = (PlayerPrefs.GetInt("Tablet") - PlayerPrefs.GetInt("Tablet") % 10) / 10 * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}

				case 2:
				{
					offset.x = (PlayerPrefs.GetInt("Tablet") % 10) * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}
			}
		}
		else if (super_bullet_ind)
		{
			switch (number)
			{
				case 1:
				{
					offset.x = (PlayerPrefs.GetInt("Bullet") - PlayerPrefs.GetInt("Bullet") % 10) / 10 * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}

				case 2:
				{
					offset.x = (PlayerPrefs.GetInt("Bullet") % 10) * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}
			}
		}
	}
}
