/*
 * Sets up one play session when the scene starts, from a level number and a weapon number read
 * from PlayerPrefs. The level number picks a base texture pair, a collider group and a per-level
 * object to switch on. It also writes target counts and a complexity factor into the shared
 * Game_control component found on the ScriptControl object. The weapon number then sets the aim
 * and wind textures plus gravity, offsets and spread on that same controller. Last, the shot
 * budget is derived from the targets, the level's bonus and the weapon's multiplier, and arcade
 * mode doubles it.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// All state lives in public inspector fields and in the shared Game_control; the only work happens
/// in Start.
/// </summary>
[Serializable]
public class New_game : MonoBehaviour
{

	/// <summary>
	/// Start replaces whatever the inspector holds here with the Game_control component on the
	/// object named ScriptControl. Every level and weapon value is written into that component.
	/// </summary>
	public Game_control script_control;
	
	/// <summary>
	/// Base gets textureLevelN and Base2 gets the matching textureLevelN_2, so both surfaces always
	/// show the same numbered pair.
	/// </summary>
	public GameObject Base;
	public GameObject Base2;
	/// <summary>
	/// Receives textureAimN for weapon N, so weapon 3 shows textureAim3.
	/// </summary>
	public GameObject Aim;
	/// <summary>
	/// Receives the wind texture whose number equals the Gravity the weapon sets; weapon 7, for
	/// example, sets Gravity 2 and textureWind2.
	/// </summary>
	public GameObject Table_Wind;
	
	/// <summary>
	/// Holds one entry per block of three levels, found by (level - 1) / 3 with integer division:
	/// levels 1-3 use index 0, levels 4-6 index 1, up to levels 16-18 at index 5. Only the object
	/// itself and its direct children are activated.
	/// </summary>
	public GameObject[] Collider_enabled = new GameObject[6];
	/// <summary>
	/// Holds one entry per level, at index level - 1. The object, its children and their children
	/// are activated, two levels deep and no deeper.
	/// </summary>
	public GameObject[] Level_for_enabled = new GameObject[18];
	/// <summary>
	/// Six level textures, one per block of three levels. Level 11 gives (11 - 1) / 3 = 3, so it
	/// uses textureLevel4.
	/// </summary>
	public Texture textureLevel1;
	public Texture textureLevel2;
	public Texture textureLevel3;
	public Texture textureLevel4;
	public Texture textureLevel5;
	public Texture textureLevel6;
	/// <summary>
	/// The second texture of each pair, applied to Base2 together with the same-numbered
	/// textureLevelN on Base.
	/// </summary>
	public Texture textureLevel1_2;
	public Texture textureLevel2_2;
	public Texture textureLevel3_2;
	public Texture textureLevel4_2;
	public Texture textureLevel5_2;
	public Texture textureLevel6_2;
	/// <summary>
	/// Nine aim textures, one for each weapon number from 1 to 9.
	/// </summary>
	public Texture textureAim1;
	public Texture textureAim2;
	public Texture textureAim3;
	public Texture textureAim4;
	public Texture textureAim5;
	public Texture textureAim6;
	public Texture textureAim7;
	public Texture textureAim8;
	public Texture textureAim9;
	/// <summary>
	/// Six wind textures, chosen by the weapon's Gravity value. textureWind6 is used only by weapon
	/// 2, the one weapon with Gravity 6.
	/// </summary>
	public Texture textureWind1;
	public Texture textureWind2;
	public Texture textureWind3;
	public Texture textureWind4;
	public Texture textureWind5;
	public Texture textureWind6;
	/// <summary>
	/// Set per level in Start (10, 6, 4, 2 or 0) and then multiplied by bullet to add extra shots
	/// to the fire count.
	/// </summary>
	public int bonus_bullet;
	/// <summary>
	/// Set per weapon in Start to 0, 1 or 2 and used only as the multiplier of bonus_bullet. If the
	/// weapon number matches no branch, it keeps its serialized value.
	/// </summary>
	public int bullet;

	/// <summary>
	/// Unity calls this once before the first Update. The order of steps matters: the level branch
	/// must run before the targets are copied into the start_ fields, and both the level and weapon
	/// branches must run before count_fire, which combines values from each.
	/// </summary>
	public virtual void Start()
	{
		// Weapons 4 and 8 cast this to int, and (int)0.5f truncates to 0, so those weapons add no
		// bonus shots.
		float fractionalBullet = 0.5f;
		// GameObject.Find returns null when no active object is named ScriptControl. The scene
		// must hold that object with a Game_control component, or the uses of script_control below
		// fail.
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
		// PlayerPrefs.GetInt returns 0 for a missing key. A value of 0, or any value above 18,
		// matches no branch, so no level objects switch on and the target counts stay as
		// Game_control already had them.
		int nextLevel = PlayerPrefs.GetInt("NextLevel");
		// Level 1 uses collider group 0, level object 0, texture pair 1, two simple targets, no
		// RPG targets, bonus 10 and complexity 1.
		if (nextLevel == 1)
		{
			Base.renderer.material.mainTexture = textureLevel1;
			Base2.renderer.material.mainTexture = textureLevel1_2;
			// The group object is activated first, then each of its direct children in the loop
			// below.
			Collider_enabled[0].active = true;
			// Enumerating a Transform yields only its direct children, so grandchildren of the
			// collider group stay as they are.
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Collider_enabled[0].transform);
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				// The runtime enumerator yields object, so anything that is not already a
				// Transform goes through the Boo runtime coercion before the cast.
				if (!(current is Transform))
				{
					current = RuntimeServices.Coerce(current, typeof(Transform));
				}
				Transform transform = (Transform)current;
				// Setting active through the child's Transform switches that child's game object
				// on.
				transform.active = true;
				// Hands the loop variable back to the runtime enumerator after each step, the same
				// pattern every loop in this method follows.
				UnityRuntimeServices.Update(enumerator, transform);
			}
			// The level object uses the per-level index, here 0.
			Level_for_enabled[0].active = true;
			IEnumerator enumerator3 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[0].transform);
			while (enumerator3.MoveNext())
			{
				object current3 = enumerator3.Current;
				if (!(current3 is Transform))
				{
					current3 = RuntimeServices.Coerce(current3, typeof(Transform));
				}
				Transform transform2 = (Transform)current3;
				transform2.active = true;
				UnityRuntimeServices.Update(enumerator3, transform2);
				// This inner loop walks the children of each child, which is what activates the
				// level object two levels deep.
				IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(transform2.transform);
				UnityRuntimeServices.Update(enumerator3, transform2);
				while (enumerator2.MoveNext())
				{
					object current2 = enumerator2.Current;
					if (!(current2 is Transform))
					{
						current2 = RuntimeServices.Coerce(current2, typeof(Transform));
					}
					Transform transform3 = (Transform)current2;
					transform3.active = true;
					UnityRuntimeServices.Update(enumerator2, transform3);
				}
			}
			// With these values all_start_target becomes 2 + 0 = 2. With weapon 2 (bullet 2),
			// count_fire becomes 2 + 0 + 10 * 2 = 22.
			script_control.count_simple_target = 2;
			script_control.RPG_target = 0;
			bonus_bullet = 10;
			script_control.complexity = 1f;
		}
		else if (nextLevel == 2)
		{
			// Level 2 still belongs to the first block of three, so it uses texture pair 1 and
			// collider group 0, but level object 1.
			Base.renderer.material.mainTexture = textureLevel1;
			Base2.renderer.material.mainTexture = textureLevel1_2;
			Collider_enabled[0].active = true;
			IEnumerator enumerator6 = UnityRuntimeServices.GetEnumerator(Collider_enabled[0].transform);
			while (enumerator6.MoveNext())
			{
				object current4 = enumerator6.Current;
				if (!(current4 is Transform))
				{
					current4 = RuntimeServices.Coerce(current4, typeof(Transform));
				}
				Transform transform4 = (Transform)current4;
				transform4.active = true;
				UnityRuntimeServices.Update(enumerator6, transform4);
			}
			Level_for_enabled[1].active = true;
			IEnumerator enumerator9 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[1].transform);
			while (enumerator9.MoveNext())
			{
				object current6 = enumerator9.Current;
				if (!(current6 is Transform))
				{
					current6 = RuntimeServices.Coerce(current6, typeof(Transform));
				}
				Transform transform5 = (Transform)current6;
				transform5.active = true;
				UnityRuntimeServices.Update(enumerator9, transform5);
				IEnumerator enumerator8 = UnityRuntimeServices.GetEnumerator(transform5.transform);
				UnityRuntimeServices.Update(enumerator9, transform5);
				while (enumerator8.MoveNext())
				{
					object current5 = enumerator8.Current;
					if (!(current5 is Transform))
					{
						current5 = RuntimeServices.Coerce(current5, typeof(Transform));
					}
					Transform transform6 = (Transform)current5;
					transform6.active = true;
					UnityRuntimeServices.Update(enumerator8, transform6);
				}
			}
			// Level 2 has eight simple targets and bonus 6. With weapon 1 (bullet 1), count_fire
			// is 8 + 0 + 6 * 1 = 14.
			script_control.count_simple_target = 8;
			script_control.RPG_target = 0;
			bonus_bullet = 6;
			script_control.complexity = 1f;
		}
		else if (nextLevel == 3)
		{
			// Level 3 closes the first block with the same textures and colliders as levels 1 and
			// 2, and uses level object 2.
			Base.renderer.material.mainTexture = textureLevel1;
			Base2.renderer.material.mainTexture = textureLevel1_2;
			Collider_enabled[0].active = true;
			IEnumerator enumerator12 = UnityRuntimeServices.GetEnumerator(Collider_enabled[0].transform);
			while (enumerator12.MoveNext())
			{
				object current7 = enumerator12.Current;
				if (!(current7 is Transform))
				{
					current7 = RuntimeServices.Coerce(current7, typeof(Transform));
				}
				Transform transform7 = (Transform)current7;
				transform7.active = true;
				UnityRuntimeServices.Update(enumerator12, transform7);
			}
			Level_for_enabled[2].active = true;
			IEnumerator enumerator15 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[2].transform);
			while (enumerator15.MoveNext())
			{
				object current9 = enumerator15.Current;
				if (!(current9 is Transform))
				{
					current9 = RuntimeServices.Coerce(current9, typeof(Transform));
				}
				Transform transform8 = (Transform)current9;
				transform8.active = true;
				UnityRuntimeServices.Update(enumerator15, transform8);
				IEnumerator enumerator14 = UnityRuntimeServices.GetEnumerator(transform8.transform);
				UnityRuntimeServices.Update(enumerator15, transform8);
				while (enumerator14.MoveNext())
				{
					object current8 = enumerator14.Current;
					if (!(current8 is Transform))
					{
						current8 = RuntimeServices.Coerce(current8, typeof(Transform));
					}
					Transform transform9 = (Transform)current8;
					transform9.active = true;
					UnityRuntimeServices.Update(enumerator14, transform9);
				}
			}
			// Level 3 has six simple targets and bonus 2. Complexity stays at 1 for the whole
			// first block.
			script_control.count_simple_target = 6;
			script_control.RPG_target = 0;
			bonus_bullet = 2;
			script_control.complexity = 1f;
		}
		else if (nextLevel == 4)
		{
			// Level 4 opens the second block: (4 - 1) / 3 = 1 selects texture pair 2 and collider
			// group 1.
			Base.renderer.material.mainTexture = textureLevel2;
			Base2.renderer.material.mainTexture = textureLevel2_2;
			Collider_enabled[1].active = true;
			IEnumerator enumerator18 = UnityRuntimeServices.GetEnumerator(Collider_enabled[1].transform);
			while (enumerator18.MoveNext())
			{
				object current10 = enumerator18.Current;
				if (!(current10 is Transform))
				{
					current10 = RuntimeServices.Coerce(current10, typeof(Transform));
				}
				Transform transform10 = (Transform)current10;
				transform10.active = true;
				UnityRuntimeServices.Update(enumerator18, transform10);
			}
			Level_for_enabled[3].active = true;
			IEnumerator enumerator21 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[3].transform);
			while (enumerator21.MoveNext())
			{
				object current12 = enumerator21.Current;
				if (!(current12 is Transform))
				{
					current12 = RuntimeServices.Coerce(current12, typeof(Transform));
				}
				Transform transform11 = (Transform)current12;
				transform11.active = true;
				UnityRuntimeServices.Update(enumerator21, transform11);
				IEnumerator enumerator20 = UnityRuntimeServices.GetEnumerator(transform11.transform);
				UnityRuntimeServices.Update(enumerator21, transform11);
				while (enumerator20.MoveNext())
				{
					object current11 = enumerator20.Current;
					if (!(current11 is Transform))
					{
						current11 = RuntimeServices.Coerce(current11, typeof(Transform));
					}
					Transform transform12 = (Transform)current11;
					transform12.active = true;
					UnityRuntimeServices.Update(enumerator20, transform12);
				}
			}
			script_control.count_simple_target = 8;
			script_control.RPG_target = 0;
			bonus_bullet = 6;
			// Complexity rises by 0.25 per block of three levels: 1, 1.25, 1.5, 1.75, 2, 2.25.
			script_control.complexity = 1.25f;
		}
		else if (nextLevel == 5)
		{
			// Level 5 uses the block 2 textures and colliders with level object 4.
			Base.renderer.material.mainTexture = textureLevel2;
			Base2.renderer.material.mainTexture = textureLevel2_2;
			Collider_enabled[1].active = true;
			IEnumerator enumerator24 = UnityRuntimeServices.GetEnumerator(Collider_enabled[1].transform);
			while (enumerator24.MoveNext())
			{
				object current13 = enumerator24.Current;
				if (!(current13 is Transform))
				{
					current13 = RuntimeServices.Coerce(current13, typeof(Transform));
				}
				Transform transform13 = (Transform)current13;
				transform13.active = true;
				UnityRuntimeServices.Update(enumerator24, transform13);
			}
			Level_for_enabled[4].active = true;
			IEnumerator enumerator27 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[4].transform);
			while (enumerator27.MoveNext())
			{
				object current15 = enumerator27.Current;
				if (!(current15 is Transform))
				{
					current15 = RuntimeServices.Coerce(current15, typeof(Transform));
				}
				Transform transform14 = (Transform)current15;
				transform14.active = true;
				UnityRuntimeServices.Update(enumerator27, transform14);
				IEnumerator enumerator26 = UnityRuntimeServices.GetEnumerator(transform14.transform);
				UnityRuntimeServices.Update(enumerator27, transform14);
				while (enumerator26.MoveNext())
				{
					object current14 = enumerator26.Current;
					if (!(current14 is Transform))
					{
						current14 = RuntimeServices.Coerce(current14, typeof(Transform));
					}
					Transform transform15 = (Transform)current14;
					transform15.active = true;
					UnityRuntimeServices.Update(enumerator26, transform15);
				}
			}
			script_control.count_simple_target = 8;
			script_control.RPG_target = 0;
			// Level 5 keeps the eight simple targets of level 4, but its bonus falls from 6 to 2.
			bonus_bullet = 2;
			script_control.complexity = 1.25f;
		}
		else if (nextLevel == 6)
		{
			// Level 6 ends block 2 and uses level object 5.
			Base.renderer.material.mainTexture = textureLevel2;
			Base2.renderer.material.mainTexture = textureLevel2_2;
			Collider_enabled[1].active = true;
			IEnumerator enumerator30 = UnityRuntimeServices.GetEnumerator(Collider_enabled[1].transform);
			while (enumerator30.MoveNext())
			{
				object current16 = enumerator30.Current;
				if (!(current16 is Transform))
				{
					current16 = RuntimeServices.Coerce(current16, typeof(Transform));
				}
				Transform transform16 = (Transform)current16;
				transform16.active = true;
				UnityRuntimeServices.Update(enumerator30, transform16);
			}
			Level_for_enabled[5].active = true;
			IEnumerator enumerator33 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[5].transform);
			while (enumerator33.MoveNext())
			{
				object current18 = enumerator33.Current;
				if (!(current18 is Transform))
				{
					current18 = RuntimeServices.Coerce(current18, typeof(Transform));
				}
				Transform transform17 = (Transform)current18;
				transform17.active = true;
				UnityRuntimeServices.Update(enumerator33, transform17);
				IEnumerator enumerator32 = UnityRuntimeServices.GetEnumerator(transform17.transform);
				UnityRuntimeServices.Update(enumerator33, transform17);
				while (enumerator32.MoveNext())
				{
					object current17 = enumerator32.Current;
					if (!(current17 is Transform))
					{
						current17 = RuntimeServices.Coerce(current17, typeof(Transform));
					}
					Transform transform18 = (Transform)current17;
					transform18.active = true;
					UnityRuntimeServices.Update(enumerator32, transform18);
				}
			}
			script_control.count_simple_target = 6;
			script_control.RPG_target = 0;
			// With bonus 0 the weapon multiplier has no effect, so count_fire equals the target
			// count, 6 here, before any arcade doubling.
			bonus_bullet = 0;
			script_control.complexity = 1.25f;
		}
		else if (nextLevel == 7)
		{
			// Level 7 opens block 3, with texture pair 3 and collider group 2.
			Base.renderer.material.mainTexture = textureLevel3;
			Base2.renderer.material.mainTexture = textureLevel3_2;
			Collider_enabled[2].active = true;
			IEnumerator enumerator36 = UnityRuntimeServices.GetEnumerator(Collider_enabled[2].transform);
			while (enumerator36.MoveNext())
			{
				object current19 = enumerator36.Current;
				if (!(current19 is Transform))
				{
					current19 = RuntimeServices.Coerce(current19, typeof(Transform));
				}
				Transform transform19 = (Transform)current19;
				transform19.active = true;
				UnityRuntimeServices.Update(enumerator36, transform19);
			}
			Level_for_enabled[6].active = true;
			IEnumerator enumerator39 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[6].transform);
			while (enumerator39.MoveNext())
			{
				object current21 = enumerator39.Current;
				if (!(current21 is Transform))
				{
					current21 = RuntimeServices.Coerce(current21, typeof(Transform));
				}
				Transform transform20 = (Transform)current21;
				transform20.active = true;
				UnityRuntimeServices.Update(enumerator39, transform20);
				IEnumerator enumerator38 = UnityRuntimeServices.GetEnumerator(transform20.transform);
				UnityRuntimeServices.Update(enumerator39, transform20);
				while (enumerator38.MoveNext())
				{
					object current20 = enumerator38.Current;
					if (!(current20 is Transform))
					{
						current20 = RuntimeServices.Coerce(current20, typeof(Transform));
					}
					Transform transform21 = (Transform)current20;
					transform21.active = true;
					UnityRuntimeServices.Update(enumerator38, transform21);
				}
			}
			script_control.count_simple_target = 6;
			script_control.RPG_target = 0;
			// Level 7 has six targets and bonus 6. Weapon 6 (bullet 2) gives 6 + 0 + 6 * 2 = 18
			// shots.
			bonus_bullet = 6;
			script_control.complexity = 1.5f;
		}
		else if (nextLevel == 8)
		{
			// Level 8 belongs to block 3 and uses level object 7.
			Base.renderer.material.mainTexture = textureLevel3;
			Base2.renderer.material.mainTexture = textureLevel3_2;
			Collider_enabled[2].active = true;
			IEnumerator enumerator42 = UnityRuntimeServices.GetEnumerator(Collider_enabled[2].transform);
			while (enumerator42.MoveNext())
			{
				object current22 = enumerator42.Current;
				if (!(current22 is Transform))
				{
					current22 = RuntimeServices.Coerce(current22, typeof(Transform));
				}
				Transform transform22 = (Transform)current22;
				transform22.active = true;
				UnityRuntimeServices.Update(enumerator42, transform22);
			}
			Level_for_enabled[7].active = true;
			IEnumerator enumerator45 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[7].transform);
			while (enumerator45.MoveNext())
			{
				object current24 = enumerator45.Current;
				if (!(current24 is Transform))
				{
					current24 = RuntimeServices.Coerce(current24, typeof(Transform));
				}
				Transform transform23 = (Transform)current24;
				transform23.active = true;
				UnityRuntimeServices.Update(enumerator45, transform23);
				IEnumerator enumerator44 = UnityRuntimeServices.GetEnumerator(transform23.transform);
				UnityRuntimeServices.Update(enumerator45, transform23);
				while (enumerator44.MoveNext())
				{
					object current23 = enumerator44.Current;
					if (!(current23 is Transform))
					{
						current23 = RuntimeServices.Coerce(current23, typeof(Transform));
					}
					Transform transform24 = (Transform)current23;
					transform24.active = true;
					UnityRuntimeServices.Update(enumerator44, transform24);
				}
			}
			script_control.count_simple_target = 6;
			script_control.RPG_target = 0;
			// Bonus 4: with weapon 9 (bullet 2), count_fire is 6 + 0 + 4 * 2 = 14.
			bonus_bullet = 4;
			script_control.complexity = 1.5f;
		}
		else if (nextLevel == 9)
		{
			// Level 9 closes block 3 and uses level object 8.
			Base.renderer.material.mainTexture = textureLevel3;
			Base2.renderer.material.mainTexture = textureLevel3_2;
			Collider_enabled[2].active = true;
			IEnumerator enumerator48 = UnityRuntimeServices.GetEnumerator(Collider_enabled[2].transform);
			while (enumerator48.MoveNext())
			{
				object current25 = enumerator48.Current;
				if (!(current25 is Transform))
				{
					current25 = RuntimeServices.Coerce(current25, typeof(Transform));
				}
				Transform transform25 = (Transform)current25;
				transform25.active = true;
				UnityRuntimeServices.Update(enumerator48, transform25);
			}
			Level_for_enabled[8].active = true;
			IEnumerator enumerator51 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[8].transform);
			while (enumerator51.MoveNext())
			{
				object current27 = enumerator51.Current;
				if (!(current27 is Transform))
				{
					current27 = RuntimeServices.Coerce(current27, typeof(Transform));
				}
				Transform transform26 = (Transform)current27;
				transform26.active = true;
				UnityRuntimeServices.Update(enumerator51, transform26);
				IEnumerator enumerator50 = UnityRuntimeServices.GetEnumerator(transform26.transform);
				UnityRuntimeServices.Update(enumerator51, transform26);
				while (enumerator50.MoveNext())
				{
					object current26 = enumerator50.Current;
					if (!(current26 is Transform))
					{
						current26 = RuntimeServices.Coerce(current26, typeof(Transform));
					}
					Transform transform27 = (Transform)current26;
					transform27.active = true;
					UnityRuntimeServices.Update(enumerator50, transform27);
				}
			}
			script_control.count_simple_target = 8;
			script_control.RPG_target = 0;
			// Level 9 has eight targets and bonus 2, at complexity 1.5.
			bonus_bullet = 2;
			script_control.complexity = 1.5f;
		}
		else if (nextLevel == 10)
		{
			// Level 10 opens block 4, with texture pair 4, collider group 3 and level object 9.
			Base.renderer.material.mainTexture = textureLevel4;
			Base2.renderer.material.mainTexture = textureLevel4_2;
			Collider_enabled[3].active = true;
			IEnumerator enumerator54 = UnityRuntimeServices.GetEnumerator(Collider_enabled[3].transform);
			while (enumerator54.MoveNext())
			{
				object current28 = enumerator54.Current;
				if (!(current28 is Transform))
				{
					current28 = RuntimeServices.Coerce(current28, typeof(Transform));
				}
				Transform transform28 = (Transform)current28;
				transform28.active = true;
				UnityRuntimeServices.Update(enumerator54, transform28);
			}
			Level_for_enabled[9].active = true;
			IEnumerator enumerator57 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[9].transform);
			while (enumerator57.MoveNext())
			{
				object current30 = enumerator57.Current;
				if (!(current30 is Transform))
				{
					current30 = RuntimeServices.Coerce(current30, typeof(Transform));
				}
				Transform transform29 = (Transform)current30;
				transform29.active = true;
				UnityRuntimeServices.Update(enumerator57, transform29);
				IEnumerator enumerator56 = UnityRuntimeServices.GetEnumerator(transform29.transform);
				UnityRuntimeServices.Update(enumerator57, transform29);
				while (enumerator56.MoveNext())
				{
					object current29 = enumerator56.Current;
					if (!(current29 is Transform))
					{
						current29 = RuntimeServices.Coerce(current29, typeof(Transform));
					}
					Transform transform30 = (Transform)current29;
					transform30.active = true;
					UnityRuntimeServices.Update(enumerator56, transform30);
				}
			}
			// Ten simple targets, the highest simple count of any level.
			script_control.count_simple_target = 10;
			script_control.RPG_target = 0;
			bonus_bullet = 4;
			script_control.complexity = 1.75f;
		}
		else if (nextLevel == 11)
		{
			// Level 11 belongs to block 4 and uses level object 10.
			Base.renderer.material.mainTexture = textureLevel4;
			Base2.renderer.material.mainTexture = textureLevel4_2;
			Collider_enabled[3].active = true;
			IEnumerator enumerator60 = UnityRuntimeServices.GetEnumerator(Collider_enabled[3].transform);
			while (enumerator60.MoveNext())
			{
				object current31 = enumerator60.Current;
				if (!(current31 is Transform))
				{
					current31 = RuntimeServices.Coerce(current31, typeof(Transform));
				}
				Transform transform31 = (Transform)current31;
				transform31.active = true;
				UnityRuntimeServices.Update(enumerator60, transform31);
			}
			Level_for_enabled[10].active = true;
			IEnumerator enumerator63 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[10].transform);
			while (enumerator63.MoveNext())
			{
				object current33 = enumerator63.Current;
				if (!(current33 is Transform))
				{
					current33 = RuntimeServices.Coerce(current33, typeof(Transform));
				}
				Transform transform32 = (Transform)current33;
				transform32.active = true;
				UnityRuntimeServices.Update(enumerator63, transform32);
				IEnumerator enumerator62 = UnityRuntimeServices.GetEnumerator(transform32.transform);
				UnityRuntimeServices.Update(enumerator63, transform32);
				while (enumerator62.MoveNext())
				{
					object current32 = enumerator62.Current;
					if (!(current32 is Transform))
					{
						current32 = RuntimeServices.Coerce(current32, typeof(Transform));
					}
					Transform transform33 = (Transform)current32;
					transform33.active = true;
					UnityRuntimeServices.Update(enumerator62, transform33);
				}
			}
			script_control.count_simple_target = 8;
			script_control.RPG_target = 0;
			bonus_bullet = 2;
			script_control.complexity = 1.75f;
		}
		else if (nextLevel == 12)
		{
			// Level 12 closes block 4 and uses level object 11.
			Base.renderer.material.mainTexture = textureLevel4;
			Base2.renderer.material.mainTexture = textureLevel4_2;
			Collider_enabled[3].active = true;
			IEnumerator enumerator66 = UnityRuntimeServices.GetEnumerator(Collider_enabled[3].transform);
			while (enumerator66.MoveNext())
			{
				object current34 = enumerator66.Current;
				if (!(current34 is Transform))
				{
					current34 = RuntimeServices.Coerce(current34, typeof(Transform));
				}
				Transform transform34 = (Transform)current34;
				transform34.active = true;
				UnityRuntimeServices.Update(enumerator66, transform34);
			}
			Level_for_enabled[11].active = true;
			IEnumerator enumerator69 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[11].transform);
			while (enumerator69.MoveNext())
			{
				object current36 = enumerator69.Current;
				if (!(current36 is Transform))
				{
					current36 = RuntimeServices.Coerce(current36, typeof(Transform));
				}
				Transform transform35 = (Transform)current36;
				transform35.active = true;
				UnityRuntimeServices.Update(enumerator69, transform35);
				IEnumerator enumerator68 = UnityRuntimeServices.GetEnumerator(transform35.transform);
				UnityRuntimeServices.Update(enumerator69, transform35);
				while (enumerator68.MoveNext())
				{
					object current35 = enumerator68.Current;
					if (!(current35 is Transform))
					{
						current35 = RuntimeServices.Coerce(current35, typeof(Transform));
					}
					Transform transform36 = (Transform)current35;
					transform36.active = true;
					UnityRuntimeServices.Update(enumerator68, transform36);
				}
			}
			script_control.count_simple_target = 6;
			script_control.RPG_target = 0;
			// Bonus 0, as at level 6; every level from 15 on also uses 0.
			bonus_bullet = 0;
			script_control.complexity = 1.75f;
		}
		else if (nextLevel == 13)
		{
			// Level 13 opens block 5, with texture pair 5, collider group 4 and level object 12.
			Base.renderer.material.mainTexture = textureLevel5;
			Base2.renderer.material.mainTexture = textureLevel5_2;
			Collider_enabled[4].active = true;
			IEnumerator enumerator72 = UnityRuntimeServices.GetEnumerator(Collider_enabled[4].transform);
			while (enumerator72.MoveNext())
			{
				object current37 = enumerator72.Current;
				if (!(current37 is Transform))
				{
					current37 = RuntimeServices.Coerce(current37, typeof(Transform));
				}
				Transform transform37 = (Transform)current37;
				transform37.active = true;
				UnityRuntimeServices.Update(enumerator72, transform37);
			}
			Level_for_enabled[12].active = true;
			IEnumerator enumerator75 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[12].transform);
			while (enumerator75.MoveNext())
			{
				object current39 = enumerator75.Current;
				if (!(current39 is Transform))
				{
					current39 = RuntimeServices.Coerce(current39, typeof(Transform));
				}
				Transform transform38 = (Transform)current39;
				transform38.active = true;
				UnityRuntimeServices.Update(enumerator75, transform38);
				IEnumerator enumerator74 = UnityRuntimeServices.GetEnumerator(transform38.transform);
				UnityRuntimeServices.Update(enumerator75, transform38);
				while (enumerator74.MoveNext())
				{
					object current38 = enumerator74.Current;
					if (!(current38 is Transform))
					{
						current38 = RuntimeServices.Coerce(current38, typeof(Transform));
					}
					Transform transform39 = (Transform)current38;
					transform39.active = true;
					UnityRuntimeServices.Update(enumerator74, transform39);
				}
			}
			// The first level with RPG targets, five of each kind, so all_start_target is 5 + 5 =
			// 10.
			script_control.count_simple_target = 5;
			script_control.RPG_target = 5;
			bonus_bullet = 2;
			script_control.complexity = 2f;
		}
		else if (nextLevel == 14)
		{
			// Level 14 gives (14 - 1) / 3 = 4, so it uses collider group 4, texture pair 5 and
			// level object 13.
			Base.renderer.material.mainTexture = textureLevel5;
			Base2.renderer.material.mainTexture = textureLevel5_2;
			Collider_enabled[4].active = true;
			IEnumerator enumerator78 = UnityRuntimeServices.GetEnumerator(Collider_enabled[4].transform);
			while (enumerator78.MoveNext())
			{
				object current40 = enumerator78.Current;
				if (!(current40 is Transform))
				{
					current40 = RuntimeServices.Coerce(current40, typeof(Transform));
				}
				Transform transform40 = (Transform)current40;
				transform40.active = true;
				UnityRuntimeServices.Update(enumerator78, transform40);
			}
			Level_for_enabled[13].active = true;
			IEnumerator enumerator81 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[13].transform);
			while (enumerator81.MoveNext())
			{
				object current42 = enumerator81.Current;
				if (!(current42 is Transform))
				{
					current42 = RuntimeServices.Coerce(current42, typeof(Transform));
				}
				Transform transform41 = (Transform)current42;
				transform41.active = true;
				UnityRuntimeServices.Update(enumerator81, transform41);
				IEnumerator enumerator80 = UnityRuntimeServices.GetEnumerator(transform41.transform);
				UnityRuntimeServices.Update(enumerator81, transform41);
				while (enumerator80.MoveNext())
				{
					object current41 = enumerator80.Current;
					if (!(current41 is Transform))
					{
						current41 = RuntimeServices.Coerce(current41, typeof(Transform));
					}
					Transform transform42 = (Transform)current41;
					transform42.active = true;
					UnityRuntimeServices.Update(enumerator80, transform42);
				}
			}
			// Four simple and four RPG targets. Weapon 2 (bullet 2) gives 4 + 4 + 2 * 2 = 12
			// shots.
			script_control.count_simple_target = 4;
			script_control.RPG_target = 4;
			bonus_bullet = 2;
			script_control.complexity = 2f;
		}
		else if (nextLevel == 15)
		{
			// Level 15 closes block 5 and uses level object 14.
			Base.renderer.material.mainTexture = textureLevel5;
			Base2.renderer.material.mainTexture = textureLevel5_2;
			Collider_enabled[4].active = true;
			IEnumerator enumerator84 = UnityRuntimeServices.GetEnumerator(Collider_enabled[4].transform);
			while (enumerator84.MoveNext())
			{
				object current43 = enumerator84.Current;
				if (!(current43 is Transform))
				{
					current43 = RuntimeServices.Coerce(current43, typeof(Transform));
				}
				Transform transform43 = (Transform)current43;
				transform43.active = true;
				UnityRuntimeServices.Update(enumerator84, transform43);
			}
			Level_for_enabled[14].active = true;
			IEnumerator enumerator87 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[14].transform);
			while (enumerator87.MoveNext())
			{
				object current45 = enumerator87.Current;
				if (!(current45 is Transform))
				{
					current45 = RuntimeServices.Coerce(current45, typeof(Transform));
				}
				Transform transform44 = (Transform)current45;
				transform44.active = true;
				UnityRuntimeServices.Update(enumerator87, transform44);
				IEnumerator enumerator86 = UnityRuntimeServices.GetEnumerator(transform44.transform);
				UnityRuntimeServices.Update(enumerator87, transform44);
				while (enumerator86.MoveNext())
				{
					object current44 = enumerator86.Current;
					if (!(current44 is Transform))
					{
						current44 = RuntimeServices.Coerce(current44, typeof(Transform));
					}
					Transform transform45 = (Transform)current44;
					transform45.active = true;
					UnityRuntimeServices.Update(enumerator86, transform45);
				}
			}
			// Three targets of each kind and bonus 0, so count_fire is exactly 6 with any weapon,
			// before arcade doubling.
			script_control.count_simple_target = 3;
			script_control.RPG_target = 3;
			bonus_bullet = 0;
			script_control.complexity = 2f;
		}
		else if (nextLevel == 16)
		{
			// Level 16 opens the last block, with texture pair 6, collider group 5 and level
			// object 15.
			Base.renderer.material.mainTexture = textureLevel6;
			Base2.renderer.material.mainTexture = textureLevel6_2;
			Collider_enabled[5].active = true;
			IEnumerator enumerator90 = UnityRuntimeServices.GetEnumerator(Collider_enabled[5].transform);
			while (enumerator90.MoveNext())
			{
				object current46 = enumerator90.Current;
				if (!(current46 is Transform))
				{
					current46 = RuntimeServices.Coerce(current46, typeof(Transform));
				}
				Transform transform46 = (Transform)current46;
				transform46.active = true;
				UnityRuntimeServices.Update(enumerator90, transform46);
			}
			Level_for_enabled[15].active = true;
			IEnumerator enumerator93 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[15].transform);
			while (enumerator93.MoveNext())
			{
				object current48 = enumerator93.Current;
				if (!(current48 is Transform))
				{
					current48 = RuntimeServices.Coerce(current48, typeof(Transform));
				}
				Transform transform47 = (Transform)current48;
				transform47.active = true;
				UnityRuntimeServices.Update(enumerator93, transform47);
				IEnumerator enumerator92 = UnityRuntimeServices.GetEnumerator(transform47.transform);
				UnityRuntimeServices.Update(enumerator93, transform47);
				while (enumerator92.MoveNext())
				{
					object current47 = enumerator92.Current;
					if (!(current47 is Transform))
					{
						current47 = RuntimeServices.Coerce(current47, typeof(Transform));
					}
					Transform transform48 = (Transform)current47;
					transform48.active = true;
					UnityRuntimeServices.Update(enumerator92, transform48);
				}
			}
			// Six simple plus four RPG targets, 10 in all, at complexity 2.25.
			script_control.count_simple_target = 6;
			script_control.RPG_target = 4;
			bonus_bullet = 0;
			script_control.complexity = 2.25f;
		}
		else if (nextLevel == 17)
		{
			// Level 17 belongs to the last block and uses level object 16.
			Base.renderer.material.mainTexture = textureLevel6;
			Base2.renderer.material.mainTexture = textureLevel6_2;
			Collider_enabled[5].active = true;
			IEnumerator enumerator96 = UnityRuntimeServices.GetEnumerator(Collider_enabled[5].transform);
			while (enumerator96.MoveNext())
			{
				object current49 = enumerator96.Current;
				if (!(current49 is Transform))
				{
					current49 = RuntimeServices.Coerce(current49, typeof(Transform));
				}
				Transform transform49 = (Transform)current49;
				transform49.active = true;
				UnityRuntimeServices.Update(enumerator96, transform49);
			}
			Level_for_enabled[16].active = true;
			IEnumerator enumerator99 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[16].transform);
			while (enumerator99.MoveNext())
			{
				object current51 = enumerator99.Current;
				if (!(current51 is Transform))
				{
					current51 = RuntimeServices.Coerce(current51, typeof(Transform));
				}
				Transform transform50 = (Transform)current51;
				transform50.active = true;
				UnityRuntimeServices.Update(enumerator99, transform50);
				IEnumerator enumerator98 = UnityRuntimeServices.GetEnumerator(transform50.transform);
				UnityRuntimeServices.Update(enumerator99, transform50);
				while (enumerator98.MoveNext())
				{
					object current50 = enumerator98.Current;
					if (!(current50 is Transform))
					{
						current50 = RuntimeServices.Coerce(current50, typeof(Transform));
					}
					Transform transform51 = (Transform)current50;
					transform51.active = true;
					UnityRuntimeServices.Update(enumerator98, transform51);
				}
			}
			script_control.count_simple_target = 4;
			script_control.RPG_target = 4;
			bonus_bullet = 0;
			script_control.complexity = 2.25f;
		}
		else if (nextLevel == 18)
		{
			// Level 18 is the highest level handled; it uses block 6 and level object 17.
			Base.renderer.material.mainTexture = textureLevel6;
			Base2.renderer.material.mainTexture = textureLevel6_2;
			Collider_enabled[5].active = true;
			IEnumerator enumerator102 = UnityRuntimeServices.GetEnumerator(Collider_enabled[5].transform);
			while (enumerator102.MoveNext())
			{
				object current52 = enumerator102.Current;
				if (!(current52 is Transform))
				{
					current52 = RuntimeServices.Coerce(current52, typeof(Transform));
				}
				Transform transform52 = (Transform)current52;
				transform52.active = true;
				UnityRuntimeServices.Update(enumerator102, transform52);
			}
			Level_for_enabled[17].active = true;
			IEnumerator enumerator105 = UnityRuntimeServices.GetEnumerator(Level_for_enabled[17].transform);
			while (enumerator105.MoveNext())
			{
				object current54 = enumerator105.Current;
				if (!(current54 is Transform))
				{
					current54 = RuntimeServices.Coerce(current54, typeof(Transform));
				}
				Transform transform53 = (Transform)current54;
				transform53.active = true;
				UnityRuntimeServices.Update(enumerator105, transform53);
				IEnumerator enumerator104 = UnityRuntimeServices.GetEnumerator(transform53.transform);
				UnityRuntimeServices.Update(enumerator105, transform53);
				while (enumerator104.MoveNext())
				{
					object current53 = enumerator104.Current;
					if (!(current53 is Transform))
					{
						current53 = RuntimeServices.Coerce(current53, typeof(Transform));
					}
					Transform transform54 = (Transform)current53;
					transform54.active = true;
					UnityRuntimeServices.Update(enumerator104, transform54);
				}
			}
			// RPG targets only, so start_simple_target becomes 0 and all_start_target becomes 6.
			script_control.count_simple_target = 0;
			script_control.RPG_target = 6;
			bonus_bullet = 0;
			script_control.complexity = 2.25f;
		}
		// Copies the counts as the level branch left them. The weapon branch that follows does not
		// change target counts.
		script_control.all_start_target = script_control.count_simple_target + script_control.RPG_target;
		script_control.start_RPG_target = script_control.RPG_target;
		script_control.start_simple_target = script_control.count_simple_target;
		// A missing key gives 0. Then 0, or any value above 9, leaves Aim, Table_Wind, gravity,
		// offsets, spread and bullet untouched.
		int curWeapon = PlayerPrefs.GetInt("CurWeapon");
		// Weapon 1 sets Gravity 5, offsets of 0.8, spread 0.6 and bullet 1.
		if (curWeapon == 1)
		{
			Aim.renderer.material.mainTexture = textureAim1;
			Table_Wind.renderer.material.mainTexture = textureWind5;
			script_control.Gravity = 5;
			// Linear_offset is set one component at a time, and x and y get the same value in
			// every weapon branch.
			script_control.Linear_offset.x = 0.8f;
			script_control.Linear_offset.y = 0.8f;
			script_control.angular_spread = 0.6f;
			bullet = 1;
		}
		else if (curWeapon == 2)
		{
			// Weapon 2 is the only one with Gravity 6 and textureWind6. It has no offset, spread
			// 0.5 and bullet 2.
			Aim.renderer.material.mainTexture = textureAim2;
			Table_Wind.renderer.material.mainTexture = textureWind6;
			script_control.Gravity = 6;
			script_control.Linear_offset.x = 0f;
			script_control.Linear_offset.y = 0f;
			script_control.angular_spread = 0.5f;
			bullet = 2;
		}
		else if (curWeapon == 3)
		{
			// Weapon 3 sets Gravity 1, offsets of 1.2, spread 8 and bullet 0, so it gets no bonus
			// shots on any level.
			Aim.renderer.material.mainTexture = textureAim3;
			Table_Wind.renderer.material.mainTexture = textureWind1;
			script_control.Gravity = 1;
			script_control.Linear_offset.x = 1.2f;
			script_control.Linear_offset.y = 1.2f;
			script_control.angular_spread = 8f;
			bullet = 0;
		}
		else if (curWeapon == 4)
		{
			// Weapon 4 sets Gravity 3, offsets of 0.3 and spread 2. Its bullet comes from the
			// truncated 0.5, which is 0.
			Aim.renderer.material.mainTexture = textureAim4;
			Table_Wind.renderer.material.mainTexture = textureWind3;
			script_control.Gravity = 3;
			script_control.Linear_offset.x = 0.3f;
			script_control.Linear_offset.y = 0.3f;
			script_control.angular_spread = 2f;
			bullet = (int)fractionalBullet;
		}
		else if (curWeapon == 5)
		{
			// Weapon 5 sets Gravity 1, offsets of 0.8, spread 9 and bullet 0.
			Aim.renderer.material.mainTexture = textureAim5;
			Table_Wind.renderer.material.mainTexture = textureWind1;
			script_control.Gravity = 1;
			script_control.Linear_offset.x = 0.8f;
			script_control.Linear_offset.y = 0.8f;
			script_control.angular_spread = 9f;
			bullet = 0;
		}
		else if (curWeapon == 6)
		{
			// Weapon 6 sets Gravity 4, no offset, spread 1 and bullet 2.
			Aim.renderer.material.mainTexture = textureAim6;
			Table_Wind.renderer.material.mainTexture = textureWind4;
			script_control.Gravity = 4;
			script_control.Linear_offset.x = 0f;
			script_control.Linear_offset.y = 0f;
			script_control.angular_spread = 1f;
			bullet = 2;
		}
		else if (curWeapon == 7)
		{
			// Weapon 7 sets Gravity 2, no offset, spread 5.5 and bullet 1.
			Aim.renderer.material.mainTexture = textureAim7;
			Table_Wind.renderer.material.mainTexture = textureWind2;
			script_control.Gravity = 2;
			script_control.Linear_offset.x = 0f;
			script_control.Linear_offset.y = 0f;
			script_control.angular_spread = 5.5f;
			bullet = 1;
		}
		else if (curWeapon == 8)
		{
			// Weapon 8 sets Gravity 1, no offset and spread 1000, the same value arcade mode
			// forces. Its bullet is 0 from the truncated fraction.
			Aim.renderer.material.mainTexture = textureAim8;
			Table_Wind.renderer.material.mainTexture = textureWind1;
			script_control.Gravity = 1;
			script_control.Linear_offset.x = 0f;
			script_control.Linear_offset.y = 0f;
			script_control.angular_spread = 1000f;
			bullet = (int)fractionalBullet;
		}
		else if (curWeapon == 9)
		{
			// Weapon 9 shares Gravity 3 and textureWind3 with weapon 4, but has no offset, spread
			// 1000 and bullet 2.
			Aim.renderer.material.mainTexture = textureAim9;
			Table_Wind.renderer.material.mainTexture = textureWind3;
			script_control.Gravity = 3;
			script_control.Linear_offset.x = 0f;
			script_control.Linear_offset.y = 0f;
			script_control.angular_spread = 1000f;
			bullet = 2;
		}
		// One shot per target plus bonus_bullet * bullet. Level 1 with weapon 3 gives 2 + 0 + 10 *
		// 0 = 2; level 1 with weapon 2 gives 22.
		script_control.count_fire = script_control.count_simple_target + script_control.RPG_target + bonus_bullet * bullet;
		// Stored before the arcade doubling below, so start_count_fire keeps the normal-mode
		// value.
		script_control.start_count_fire = script_control.count_fire;
		// A missing ArcadeMod key reads as 0, which leaves normal mode.
		if (PlayerPrefs.GetInt("ArcadeMod") == 1)
		{
			// Arcade mode turns on fl_test_shot_act, doubles the shot count (22 becomes 44 while
			// start_count_fire stays 22), and replaces the weapon's spread with 1000.
			script_control.fl_test_shot_act = true;
			script_control.count_fire *= 2;
			script_control.angular_spread = 1000f;
		}
	}

	/// <summary>
	/// Empty, so no per-frame work is done.
	/// </summary>
	public virtual void Update()
	{
	}

	/// <summary>
	/// Empty body; calling it has no effect.
	/// </summary>
	public virtual void Main()
	{
	}
}
