/*
 * Draws one digit of either the remaining targets (simple plus RPG, from Game_control) or the
 * score, by shifting the texture offset 0.1 per digit value. score_ind picks the score, and number
 * picks the digit position.
 */
using System;
using UnityEngine;

[Serializable]
public class Count_score_target_control : MonoBehaviour
{
	public Game_control script_control;

	public int number = 0;

	public Vector2 offset = default(Vector2);

	public bool score_ind = false;

	public virtual void Start()
	{
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
		offset.y = 0;
		offset.x = 0;
	}

	public virtual void Update()
	{
		if (!score_ind)
		{
			switch (number)
			{
				case 1:
				{
					// With 14 targets left, (14 - 4) / 10 = 1 gives offset 0.1, and case 2 gives
					// 0.4.
					offset.x = (script_control.count_simple_target + script_control.RPG_target - (script_control.count_simple_target + script_control.RPG_target) % 10) / 10 * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}

				case 2:
				{
					offset.x = ((script_control.count_simple_target + script_control.RPG_target) % 10) * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}
			}
		}
		else
		{
			switch (number)
			{
				case 1:
				{
					// For score 123, cases 1, 2 and 3 give offsets 0.1, 1.2 and 0.3.
					offset.x = (script_control.score - script_control.score % 100) / 100 * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}

				case 2:
				{
					offset.x = (script_control.score - script_control.score % 10) / 10 * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}

				case 3:
				{
					offset.x = (script_control.score % 10) * 0.1f;
					renderer.material.SetTextureOffset("_MainTex", offset);
					break;
				}
			}
		}
	}
}
