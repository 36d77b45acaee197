/*
 * Sets the pulse green-zone texture and writes the zone's centre and half-width to Game_control,
 * which tests the pulse indicator's angle against them when firing. The CurWeapon preference picks
 * the values at Start and again every frame, and an active tablet overrides them with the full
 * zone.
 */
using System;
using UnityEngine;

[Serializable]
public class Green_zone_control : MonoBehaviour
{
	public Game_control script_control;

	public Texture texturePulseGreenZone1;

	public Texture texturePulseGreenZone2;

	public Texture texturePulseGreenZone3;

	public Texture texturePulseGreenZone4;

	public Texture texturePulseGreenZone5;

	public virtual void Start()
	{
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
		// Weapon 7's 27 ± 32 accepts angles above -5 and below 59. An id with no case leaves the
		// fields unchanged, and Game_control's defaults of 0 and 0 then accept no angle at all.
		switch (PlayerPrefs.GetInt("CurWeapon"))
		{
			case 3:
			{
				renderer.material.mainTexture = texturePulseGreenZone1;
				script_control.Green_zone_number = 45;
				script_control.Green_zone_angle = 15;
				break;
			}

			case 5:
			{
				renderer.material.mainTexture = texturePulseGreenZone2;
				script_control.Green_zone_number = 40;
				script_control.Green_zone_angle = 17;
				break;
			}

			case 1:
			case 2:
			case 4:
			case 6:
			case 8:
			{
				renderer.material.mainTexture = texturePulseGreenZone3;
				script_control.Green_zone_number = 42;
				script_control.Green_zone_angle = 25;
				break;
			}

			case 7:
			{
				renderer.material.mainTexture = texturePulseGreenZone4;
				script_control.Green_zone_number = 27;
				script_control.Green_zone_angle = 32;
				break;
			}

			case 9:
			{
				renderer.material.mainTexture = texturePulseGreenZone5;
				script_control.Green_zone_number = 0;
				script_control.Green_zone_angle = 360;
				break;
			}
		}
	}

	public virtual void Update()
	{
		// 0 ± 360 covers every angle from -180 to 180 that Game_control produces, so any shot
		// counts as inside the zone. The weapon's own zone returns on the frame after Game_control
		// clears the tablet flag.
		if (script_control.fl_tablet_act)
		{
			renderer.material.mainTexture = texturePulseGreenZone5;
			script_control.Green_zone_number = 0;
			script_control.Green_zone_angle = 360;
		}
		else
		{
			switch (PlayerPrefs.GetInt("CurWeapon"))
			{
				case 3:
				{
					renderer.material.mainTexture = texturePulseGreenZone1;
					script_control.Green_zone_number = 45;
					script_control.Green_zone_angle = 15;
					break;
				}

				case 5:
				{
					renderer.material.mainTexture = texturePulseGreenZone2;
					script_control.Green_zone_number = 40;
					script_control.Green_zone_angle = 17;
					break;
				}

				case 1:
				case 2:
				case 4:
				case 6:
				case 8:
				{
					renderer.material.mainTexture = texturePulseGreenZone3;
					script_control.Green_zone_number = 42;
					script_control.Green_zone_angle = 25;
					break;
				}

				case 7:
				{
					renderer.material.mainTexture = texturePulseGreenZone4;
					script_control.Green_zone_number = 27;
					script_control.Green_zone_angle = 32;
					break;
				}

				case 9:
				{
					renderer.material.mainTexture = texturePulseGreenZone5;
					script_control.Green_zone_number = 0;
					script_control.Green_zone_angle = 360;
					break;
				}
			}
		}
	}
}
