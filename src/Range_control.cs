/*
 * Draws one digit of Game_control's range, or a wind-speed row, by moving this renderer's texture
 * offset 0.1 per digit value.
 */
using System;
using UnityEngine;

[Serializable]
public class Range_control : MonoBehaviour
{
	public Game_control script_control;

	private float range = 0;

	private float Distance = 5000;

	private Ray ray = default(Ray);

	private RaycastHit hit = default(RaycastHit);

	public int number = 0;

	public Vector2 offset = default(Vector2);

	public bool wind_ind = false;

	public virtual void Start()
	{
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
		offset.y = 0;
		offset.x = 0;
	}

	public virtual void Update()
	{
		if (!wind_ind)
		{
			switch (number)
			{
				case 1:
				{
					// The thousands digit is hidden when it is zero. Range 1234 gives offset 0.1
					// here, and 1.2, 12.3 and 123.4 in cases 2 to 4.
					offset.x = (script_control.range - script_control.range % 1000) / 1000 * 0.1f;
					if (offset.x == 0)
					{
						renderer.enabled = false;
					}
					else
					{
						renderer.enabled = true;
					}
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}

				case 2:
				{
					offset.x = (script_control.range - script_control.range % 100) / 100 * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}

				case 3:
				{
					offset.x = (script_control.range - script_control.range % 10) / 10 * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}

				case 4:
				{
					offset.x = (script_control.range - script_control.range % 1) / 1 * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}
			}
		}
		else
		{
			// Wind picks a vertical offset in steps of about 1/7: wind -2 gives 0.142857 * -9 ≈
			// -1.29, wind 3 gives -0.142857 * -1 ≈ 0.14, and zero gives 0.
			if (!(script_control.Wind_speed >= 0))
			{
				offset.y = 0.142857f * (script_control.Wind_speed - 7);
			}
			else if (script_control.Wind_speed == 0)
			{
				offset.y = 0;
			}
			else if (!(script_control.Wind_speed <= 0))
			{
				offset.y = -0.142857f * (script_control.Wind_speed - 4);
			}
			renderer.material.SetTextureOffset("_MainTex", offset);
		}
	}
}
