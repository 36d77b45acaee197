/*
 * Holds a shooting level's shared state and runs each shot and the end of the level. Each frame
 * Update sets the main camera for type_optic. When fl_fire is 1 and shots remain, it casts a ray
 * from the camera, bends it by gravity, wind and aim offsets, checks the pulse indicator against
 * the green zone, casts again and reports Target hits. Other components read its flags and
 * counters, and Green_zone_control writes the zone.
 */
using System;
using UnityEngine;

[Serializable]
public class Game_control : MonoBehaviour
{
	public Target_control target_control;

	public GUI_game gui_control;

	public int type_optic = 0;

	/// <summary>
	/// A request set to 1 is cleared only when count_fire is above zero, so it stays pending while
	/// no shots remain.
	/// </summary>
	public int fl_fire = 0;

	public Transform HitPrefab;

	public Transform SparkPrefab;

	public Vector3 Start_coord = default(Vector3);

	public Vector3 Start_vector = default(Vector3);

	public Transform target;

	private Ray ray = default(Ray);

	private RaycastHit hit = default(RaycastHit);

	public Vector3 hit_point = default(Vector3);

	public float Wind_speed = 0;

	public float Gravity = 0;

	public Vector2 Linear_offset = default(Vector2);

	public Vector2 Angular_offset = default(Vector2);

	public float angular_spread = 0;

	/// <summary>
	/// A shot drops it to 0.8, and Update then adds deltaTime / 20 per frame until it reaches 1.3,
	/// about ten seconds later.
	/// </summary>
	public float Pulse = 0;

	public float Green_zone_number = 0;

	public float Green_zone_angle = 0;

	public bool fl_pulse_shot = false;

	public float Dist = 0;

	public float Offset = 0;

	public float Offset_grav = 0;

	public float range = 0;

	public int score = 123;

	public int count_fire = 0;

	public int start_count_fire = 0;

	public int count_simple_target = 0;

	public int RPG_target = 0;

	public int start_RPG_target = 0;

	public int start_simple_target = 0;

	public int all_start_target = 0;

	public float complexity = 0;

	public float temp = 0;

	public Transform pulse_ind;

	public bool fl_end_game = false;

	public bool fl_victory = false;

	public bool fl_first_end_game = true;

	public bool fl_tablet_act = false;

	public bool fl_bullet_act = false;

	public bool fl_test_shot_act = false;

	public bool fl_shot_audio = false;

	public virtual void Start()
	{
		Application.targetFrameRate = 30;
		Pulse = 1.3f;
		Angular_offset.x = 0;
		Angular_offset.y = 0;
	}

	public virtual void Update()
	{
		float earned_money = default(float);
		if (type_optic == 0)
		{
			Camera.mainCamera.fov = 21;
			Camera.mainCamera.orthographicSize = 150;
			Rect temp_rect_cam = Camera.mainCamera.rect;
			temp_rect_cam.y = 0;
			Camera.mainCamera.rect = temp_rect_cam;
			Rect temp_rect_cam2 = Camera.mainCamera.rect;
			temp_rect_cam2.height = 1;
			Camera.mainCamera.rect = temp_rect_cam2;
			GameObject.Find("GUICamera").GetComponent("Camera").camera.enabled = false;
			GameObject.Find("GUICamera2").GetComponent("Camera").camera.enabled = true;
		}
		else
		{
			Camera.mainCamera.fov = 5;
			Camera.mainCamera.orthographicSize = 40;
			Rect temp_rect_cam = Camera.mainCamera.rect;
			temp_rect_cam.y = -0.22f;
			Camera.mainCamera.rect = temp_rect_cam;
			Rect temp_rect_cam2 = Camera.mainCamera.rect;
			temp_rect_cam2.height = 1;
			Camera.mainCamera.rect = temp_rect_cam2;
			GameObject.Find("GUICamera").GetComponent("Camera").camera.enabled = true;
			GameObject.Find("GUICamera2").GetComponent("Camera").camera.enabled = false;
		}
		if (!(Pulse >= 1.3f))
		{
			Pulse += Time.deltaTime / 20;
		}
		if (fl_fire == 1 && count_fire > 0)
		{
			fl_fire = 0;
			Pulse = 0.8f;
			fl_pulse_shot = true;
			fl_shot_audio = true;
			Start_coord = Camera.mainCamera.transform.position;
			Start_vector = Camera.mainCamera.transform.forward;
			ray = new Ray(Start_coord, Start_vector);
			if (Physics.Raycast(ray, out hit))
			{
				Dist = hit.distance;
				Dist -= 500;
			}
			// Scatter grows with Dist cubed: Dist 1000 and angular_spread 10 give 0.01. Dist is
			// the first ray's distance minus 500, and it keeps the last shot's value when that ray
			// misses.
			Angular_offset.x = Dist * Dist * (Dist / angular_spread) / 10000000000L;
			Angular_offset.y = Dist * Dist * (Dist / angular_spread) / 10000000000L;
			// The drop factor is (0.006 * Dist² + Dist) / 1000, which is 7 for Dist 1000. It is
			// scaled by Gravity / 300 on y and also by wind on x. An active bullet skips this and
			// fires along the camera axis.
			if (!fl_bullet_act)
			{
				Start_vector.x = Start_vector.x - ((0.006f * Dist * Dist) + Dist) * 1 / 1000 * ((Gravity / 3 * Wind_speed * 1.5f) / 300) - (Offset / 1000) + (Dist / 500) * UnityEngine.Random.Range(-Angular_offset.x, Angular_offset.x);
				Start_vector.y = Start_vector.y - ((0.006f * Dist * Dist) + Dist) * 1 / 1000 * (Gravity / 300) + (Offset_grav / 1500) + (Dist / 500) * UnityEngine.Random.Range(-Angular_offset.y, Angular_offset.y);
			}
			temp = pulse_ind.transform.eulerAngles.z;
			// Maps angles above 180 to the negative angle they stand for (310 becomes -50) before
			// the green-zone test.
			if (!(temp <= 180))
			{
				temp = (360 - temp) * -1;
			}
			// The zone is exclusive at both ends, so weapon 3's 45 ± 15 accepts angles strictly
			// between 30 and 60. Outside the zone, the integer Random.Range adds -4 to 4 per axis
			// on top of the Linear_offset jitter.
			if (((!(temp <= Green_zone_number - Green_zone_angle) && temp < Green_zone_number + Green_zone_angle)) || fl_tablet_act)
			{
				gui_control.green_ring.renderer.enabled = true;
				gui_control.taim_green_ring = 0.5f;
				Start_coord.x = Start_coord.x + UnityEngine.Random.Range(-Linear_offset.x, Linear_offset.x);
				Start_coord.y = Start_coord.y + UnityEngine.Random.Range(-Linear_offset.y, Linear_offset.y);
			}
			else
			{
				Start_coord.x = Start_coord.x + UnityEngine.Random.Range(-Linear_offset.x, Linear_offset.x) + UnityEngine.Random.Range(-4, 5);
				Start_coord.y = Start_coord.y + UnityEngine.Random.Range(-Linear_offset.y, Linear_offset.y) + UnityEngine.Random.Range(-4, 5);
			}
			ray = new Ray(Start_coord, Start_vector);
			if (Physics.Raycast(ray, out hit))
			{
				Debug.DrawLine(ray.origin, hit.point, Color.red, 20, false);
				// Only Mountain, Target and Hit tags get a decal, placed one unit nearer on z with
				// a random roll, plus a spark. Target hits reach Target_control.Hit only outside
				// test-shot mode.
				if (hit.collider.tag == "Mountain" || hit.collider.tag == "Target" || hit.collider.tag == "Hit")
				{
					hit_point = hit.point;
					hit_point.z = hit_point.z - 1;
					UnityEngine.Object.Instantiate(HitPrefab, hit_point, Quaternion.AngleAxis(UnityEngine.Random.Range(0, 360), Vector3.back));
					UnityEngine.Object.Instantiate(SparkPrefab, hit.point, transform.rotation);
					if (hit.collider.tag == "Target" && !fl_test_shot_act)
					{
						target_control = (Target_control)hit.collider.GetComponent("Target_control");
						if (target_control)
						{
							target_control.Hit();
						}
					}
				}
			}
			Vector3 tempVector_target = target.transform.position;
			tempVector_target.y = tempVector_target.y + 1;
			target.transform.position = tempVector_target;
			count_fire--;
			// Tablet and bullet power-ups last one shot.
			fl_tablet_act = false;
			fl_bullet_act = false;
			// In arcade mode the first shot sets test-shot mode, so later Target hits skip Hit
			// unless something else clears the flag.
			if (PlayerPrefs.GetInt("ArcadeMod") == 1 && !fl_test_shot_act)
			{
				fl_test_shot_act = true;
			}
		}
		// On victory, score * 10 * complexity is added to Money, times 1.2 with the score bonus,
		// and ads are enabled only without that bonus. Clearing fl_first_end_game here keeps the
		// payout to one, and it also stops the defeat block below from firing in the same frame.
		if (count_simple_target + RPG_target == 0 && fl_first_end_game)
		{
			if (PlayerPrefs.GetInt("Bonus_donate_score") == 0)
			{
				AdvertisementHandler.EnableAds();
			}
			fl_end_game = true;
			fl_victory = true;
			fl_first_end_game = false;
			earned_money = score * 10 * complexity;
			if (PlayerPrefs.GetInt("Bonus_donate_score") == 1)
			{
				earned_money *= 1.2f;
			}
			if (PlayerPrefs.GetInt("ArcadeMod") == 1)
			{
				earned_money *= 1;
			}
			PlayerPrefs.SetInt("Money", (int)(PlayerPrefs.GetInt("Money") + earned_money));
			// Star keys are Star or StarSim plus (NextLevel - 1) * 3 + k, so level 2 uses 4 to 6.
			// With all_start_target 5 the thresholds are 5, 42 and 50, and stars are only ever
			// set, never cleared.
			if (score >= all_start_target)
			{
				if (PlayerPrefs.GetInt("ArcadeMod") == 1)
				{
					PlayerPrefs.SetInt("Star" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 1), 1);
				}
				else
				{
					PlayerPrefs.SetInt("StarSim" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 1), 1);
				}
			}
			if (score >= all_start_target * 8 + 2)
			{
				if (PlayerPrefs.GetInt("ArcadeMod") == 1)
				{
					PlayerPrefs.SetInt("Star" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 1), 1);
					PlayerPrefs.SetInt("Star" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 2), 1);
				}
				else
				{
					PlayerPrefs.SetInt("StarSim" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 1), 1);
					PlayerPrefs.SetInt("StarSim" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 2), 1);
				}
			}
			if (score >= all_start_target * 10)
			{
				if (PlayerPrefs.GetInt("ArcadeMod") == 1)
				{
					PlayerPrefs.SetInt("Star" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 1), 1);
					PlayerPrefs.SetInt("Star" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 2), 1);
					PlayerPrefs.SetInt("Star" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 3), 1);
				}
				else
				{
					PlayerPrefs.SetInt("StarSim" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 1), 1);
					PlayerPrefs.SetInt("StarSim" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 2), 1);
					PlayerPrefs.SetInt("StarSim" + ((PlayerPrefs.GetInt("NextLevel") - 1) * 3 + 3), 1);
				}
			}
		}
		// Defeat happens when shots run out with targets left. While RPG targets remain, it also
		// happens outside arcade mode when shots fired differ from RPG targets destroyed, or in
		// arcade mode when a simple target is gone. Complexity is forced to 1 before the payout.
		if ((count_fire == 0 && ((count_simple_target + RPG_target != 0)) || (((((start_count_fire - count_fire != start_RPG_target - RPG_target && RPG_target != 0) && PlayerPrefs.GetInt("ArcadeMod") == 0) || (RPG_target != 0 && count_simple_target != start_simple_target && PlayerPrefs.GetInt("ArcadeMod") == 1))))) && fl_first_end_game)
		{
			if (PlayerPrefs.GetInt("Bonus_donate_score") == 0)
			{
				AdvertisementHandler.EnableAds();
			}
			fl_end_game = true;
			fl_victory = false;
			fl_first_end_game = false;
			complexity = 1f;
			earned_money = score * 10 * complexity;
			if (PlayerPrefs.GetInt("Bonus_donate_score") == 1)
			{
				earned_money *= 1.2f;
			}
			if (PlayerPrefs.GetInt("ArcadeMod") == 1)
			{
				earned_money *= 1;
			}
			earned_money *= 1;
			PlayerPrefs.SetInt("Money", (int)(PlayerPrefs.GetInt("Money") + earned_money));
		}
	}
}
