/*
 * Drives the "level1" scene through the Play harness: each test builds a level with Level(level,
 * mode, weapon), acts on it with screen taps, holds, drags and waits on play.host, and then reads
 * Game_control fields, player prefs, drawn GUI items and material textures or offsets. Tests share
 * global state (PlayerPrefs, Camera.mainCamera, GUI.drawList, AdvertisementHandler.requests), so
 * each starts with a fresh Play. Where one is needed, counters are read before the action and
 * compared as deltas afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The "level1" scene: set-up, aiming, firing, HUD, end of round and effects.</summary>
public class LevelTests
{
	/// <summary>
	/// Name of the main texture on the named object's material, used to check which sprite state is
	/// shown.
	/// </summary>
	static string TextureOf(string name)
	{
		return Play.Find(name).renderer.material.mainTexture.name;
	}

	/// <summary>
	/// Texture offset of the named object; HUD digits and gauges move this offset rather than
	/// swapping textures.
	/// </summary>
	static Vector2 OffsetOf(string name)
	{
		return Play.Find(name).renderer.material.mainTextureOffset;
	}

	[Fact]
	public void Level_set_up_follows_level_and_weapon_and_arcade_doubles_shots()
	{
		Game_control g = new Play().Level(13, 0, 2).game;
		// Level 13 has 5 simple and 5 RPG targets, so all_start_target is their sum (10); in mode
		// 0 count_fire starts equal to start_count_fire.
		Assert.Equal(new[] { 5, 5, 10, 14, 14 }, new[] { g.count_simple_target, g.RPG_target, g.all_start_target, g.count_fire, g.start_count_fire });
		Assert.Equal(new[] { 2f, 6f, 0f, 0.5f }, new[] { g.complexity, g.Gravity, g.Linear_offset.x, g.angular_spread });
		Assert.Equal(new[] { "textureLevel5", "textureLevel5_2", "textureAim2", "textureWind6" }, new[] { "Base", "Base2", "Aim", "Table_Wind" }.Select(TextureOf));
		Assert.NotNull(Play.Find("Colliders5"));
		Assert.Null(Play.Find("Colliders1"));
		Assert.Null(Play.Find("Level1"));
		// Counts the children of the level root whose Target_hit_control is flagged Target_RPG;
		// all 5 must be.
		Assert.Equal(5, Play.Find("Level13").Cast<Transform>().Count(t => ((Target_hit_control)t.GetComponent("Target_hit_control")).Target_RPG));
		Assert.False(g.fl_test_shot_act);

		// With mode 1, count_fire is twice start_count_fire (20 → 40), angular_spread becomes 1000
		// and the test shot starts switched on.
		g = new Play().Level(2, 1, 2).game;
		Assert.Equal(new[] { 20, 40 }, new[] { g.start_count_fire, g.count_fire });
		Assert.Equal(1000f, g.angular_spread);
		Assert.True(g.fl_test_shot_act);
	}

	[Fact]
	public void Loading_screen_shows_until_the_first_tap()
	{
		Play play = new Play();
		PlayerPrefs.SetInt("NextLevel", 1);
		PlayerPrefs.SetInt("ArcadeMod", 0);
		Application.LoadLevel("level1");
		// The loading texture stays up until the first tap, however long the wait.
		play.host.Wait(1);
		Assert.True(Play.Drawn("TextureDownloadSim"));
		Assert.False(Play.Drawn("\"Scope\""));
		play.host.Tap(640, 400);
		Assert.False(Play.Drawn("TextureDownload"));
		Assert.True(Play.Drawn("button \"Scope\""));
	}

	[Fact]
	public void Optic_button_switches_scope_and_binoculars_and_the_camera_follows_the_aim()
	{
		Play play = new Play().Level(1);
		Camera main = Camera.mainCamera;
		// Level 1 opens in the scope (type_optic 1, fov 5) with the first GUI camera on.
		Assert.Equal(1, play.game.type_optic);
		Assert.Equal(5, main.fov);
		Assert.True(Play.Find("GUICamera").camera.enabled);
		Assert.False(Play.Find("GUICamera2").camera.enabled);
		play.AimAt(new Vector3(30, 20, 600));
		Vector3 towardAim = (play.game.target.position - main.transform.position).normalized;
		// The camera's forward must point at the aim object to within 0.001.
		Assert.InRange((main.transform.forward - towardAim).magnitude, 0, 0.001f);

		// The tap at (640, 36) switches to optic 0, which widens fov to 21, recentres the aim at
		// (0, 0, 600) and points the camera straight ahead.
		play.host.Tap(640, 36);
		Assert.Equal(0, play.game.type_optic);
		Assert.Equal(21, main.fov);
		Assert.False(Play.Find("GUICamera").camera.enabled);
		Assert.Equal(new Vector3(0, 0, 600).ToString(), play.game.target.position.ToString());
		Assert.InRange((main.transform.forward - Vector3.forward).magnitude, 0, 0.001f);
		Assert.True(Play.Drawn("button \"Scope\""));
	}

	[Fact]
	public void Joystick_moves_the_clamped_aim_and_drags_set_the_wind_and_gravity_offsets()
	{
		Play play = new Play().Level(1);
		Transform aim = play.game.target;
		// A one-second hold at this joystick point moves the aim about 17 units left and up.
		play.host.Hold(156, 512, 1);
		Assert.InRange(aim.position.x, -17.5f, -16.5f);
		Assert.InRange(aim.position.y, 16.5f, 17.5f);
		// A longer hold further left stops x at exactly -64, which shows the aim is clamped.
		play.host.Hold(1, 700, 3);
		Assert.Equal(-64, aim.position.x);

		// Each upward drag on the right adds 3 to Offset.
		play.host.Drag(950, 500, 950, 300);
		Assert.Equal(3, play.game.Offset);
		// The wind texture offset is 0.274 + Offset × 0.024775; for Offset 3 that is 0.348325.
		Assert.Equal(0.274f + 3 * 0.024775f, OffsetOf("Wind offset").x);
		for (int i = 0; i < 6; i++)
		{
			play.host.Drag(950, 500, 950, 300);
		}
		// Seven drags of 3 would give 21, but Offset stops at 18.
		Assert.Equal(18, play.game.Offset);
		play.host.Drag(640, 150, 300, 150);
		// A leftward drag from 0 leaves Offset_grav at 0, so it never goes below zero.
		Assert.Equal(0, play.game.Offset_grav);
		play.host.Drag(640, 150, 840, 150);
		Assert.Equal(3, play.game.Offset_grav);
		// The gravity offset moves the opposite way: 0.274 − 3 × 0.024775 = 0.199675.
		Assert.Equal(0.274f - 3 * 0.024775f, OffsetOf("Gravity offset").x);
	}

	[Fact]
	public void A_hit_target_adds_its_score_lowers_its_counter_shows_the_pop_up_and_goes()
	{
		Play play = new Play().Level(2, 0);
		play.Shoot("Target1");
		Game_control g = play.game;
		// The score depends on which zone the shot lands in, so only the set of zone values is
		// checked.
		Assert.Contains(g.score, new[] { 1, 7, 8, 10 });
		// Level 2 starts with 8 simple targets, so one hit leaves 7.
		Assert.Equal(7, g.count_simple_target);
		Assert.Null(Play.Find("Target1"));
		Assert.True(Play.Find("NewScore").renderer.enabled);
		// The score pop-up shows the texture whose name ends in the score just earned.
		Assert.Equal("TextureScore" + g.score, TextureOf("NewScore"));
	}

	[Fact]
	public void Arcade_test_shot_damages_nothing_and_turns_on_again_after_a_real_shot()
	{
		Play play = new Play().Level(2);
		play.Shoot("Target1", false);
		// A test shot adds no score and removes no target.
		Assert.Equal(new[] { 0, 8, 27 }, new[] { play.game.score, play.game.count_simple_target, play.game.count_fire });
		Assert.NotNull(Play.Find("Target1"));
		Assert.Equal("textureTestShotButtonAct", TextureOf("Test shot button"));
		Assert.False(Play.Find("Test shot table").renderer.enabled);

		// The tap at (1200, 220) turns the test shot off; a real shot at (1200, 680) turns it back
		// on.
		play.host.Tap(1200, 220);
		Assert.False(play.game.fl_test_shot_act);
		Assert.Equal("textureTestShotButton", TextureOf("Test shot button"));
		play.host.Tap(1200, 680);
		Assert.True(play.game.fl_test_shot_act);
	}

	[Fact]
	public void Tablet_and_super_bullet_use_up_stock_and_last_one_shot()
	{
		Play play = new Play(720, "NewGame=1", "Tablet=2", "Bullet=2").Level(2, 0, 3);
		play.host.Tap(1200, 360);
		play.host.Tap(1200, 470);
		// Tapping the tablet button a second time does not give back or use another tablet: each
		// stock drops by exactly one, from 2 to 1.
		play.host.Tap(1200, 360);
		Assert.Equal(new[] { 1, 1 }, new[] { "Tablet", "Bullet" }.Select(Play.Pref));
		Assert.Equal(new[] { "textureTabletAct", "textureBulletAct", "texturePulseGreenZone5" }, new[] { "Tablet icon", "Bullet icon", "Green zone" }.Select(TextureOf));
		// The tablets digit offset 0.1 shows the remaining stock of 1.
		Assert.Equal(0.1f, OffsetOf("Tablets digit 2").x);
		// While the tablet is active the green zone covers the full 360 degrees; after the shot it
		// returns to 15.
		Assert.Equal(360, play.game.Green_zone_angle);

		play.Shoot("Target1");
		// The super bullet gives 10 points on this hit.
		Assert.Equal(10, play.game.score);
		Assert.False(play.game.fl_tablet_act || play.game.fl_bullet_act);
		Assert.Equal(new[] { "textureTablet", "textureBullet", "texturePulseGreenZone1" }, new[] { "Tablet icon", "Bullet icon", "Green zone" }.Select(TextureOf));
		Assert.Equal(15, play.game.Green_zone_angle);
	}

	[Fact]
	public void Pulse_needle_beats_and_a_green_shot_shows_the_green_ring_while_the_pulse_recovers()
	{
		Play play = new Play(720, "NewGame=1", "Tablet=1").Level(2, 0);
		List<float> angles = new List<float>();
		bool ringShown = false;
		// 45 frames at 1/30 s cover 1.5 s, long enough to see the needle swing both ways and the
		// pulse ring flash.
		for (int i = 0; i < 45; i++)
		{
			play.host.Wait(1 / 30f);
			angles.Add(Play.Find("Pulse needle").eulerAngles.z);
			ringShown |= Play.Find("Pulse ring 1").renderer.enabled;
		}
		// The needle swings from the 290–320 degree side to the 30–60 degree side, that is, either
		// side of 0.
		Assert.Contains(angles, a => a > 290 && a < 320);
		Assert.Contains(angles, a => a > 30 && a < 60);
		Assert.True(ringShown);

		play.host.Tap(1200, 360);
		play.host.Tap(1200, 680);
		Assert.True(Play.Find("Green ring").renderer.enabled);
		// A green shot sets Pulse to about 0.8, and one second later it has recovered to about
		// 0.85.
		Assert.InRange(play.game.Pulse, 0.8f, 0.81f);
		play.host.Wait(1);
		Assert.False(Play.Find("Green ring").renderer.enabled);
		Assert.InRange(play.game.Pulse, 0.85f, 0.86f);
	}

	[Fact]
	public void Wind_is_calm_on_levels_2_to_4_and_shifts_on_its_own_side_on_level_9()
	{
		Play play = new Play().Level(3);
		// Levels 2 to 4 have zero wind, so the gauge offset stays at 0.
		Assert.Equal(0, play.game.Wind_speed);
		Assert.Equal(0, OffsetOf("Wind gauge").y);

		play.Level(9);
		HashSet<float> winds = new HashSet<float>();
		for (int i = 0; i < 20; i++)
		{
			play.host.Wait(0.5f);
			winds.Add(play.game.Wind_speed);
			float w = play.game.Wind_speed;
			// The gauge offset is 0.142857 × (w − 7) for negative wind and −0.142857 × (w − 4) for
			// positive wind; for w = −2 that is −1.285713 and for w = 2 it is 0.285714.
			Assert.Equal(w < 0 ? 0.142857f * (w - 7) : w == 0 ? 0 : -0.142857f * (w - 4), OffsetOf("Wind gauge").y);
		}
		Assert.True(winds.Count > 1);
		// The wind changes at least once, but every sample stays on one side of zero, within 0 to
		// 3 or 0 to −3.
		Assert.True(winds.All(w => w >= 0 && w <= 3) || winds.All(w => w <= 0 && w >= -3));
	}

	[Fact]
	public void Rangefinder_measures_to_the_mountain_or_target_and_shows_the_digits()
	{
		Play play = new Play().Level(1);
		play.host.Wait(1);
		// Aimed straight ahead on level 1 the rangefinder reads about 690.
		Assert.InRange(play.game.range, 689.9f, 690.1f);
		// The leading digit is hidden because the range is below 1000.
		Assert.False(Play.Find("Range digit 1").renderer.enabled);
		// Each digit offset is 0.1 times the range cut to hundreds, tens and units (6, 69, 690);
		// texture wrapping leaves only the last figure visible.
		Assert.Equal(new[] { 0.6f, 6.9f, 69f }, new[] { 2, 3, 4 }.Select(n => OffsetOf("Range digit " + n).x));
		play.AimAt(Play.Find("Target1").position);
		Assert.InRange(play.game.range, 595, 599);
	}

	[Fact]
	public void Hud_digits_show_shots_targets_and_score()
	{
		Play play = new Play().Level(1);
		// Level 1 starts with 24 shots and 2 targets; one shot gives 23 and 1.
		Assert.Equal(new[] { 0.2f, 0.4f, 0f, 0.2f }, new[] { "Shots digit 1", "Shots digit 2", "Targets digit 1", "Targets digit 2" }.Select(n => OffsetOf(n).x));
		play.Shoot("Target1");
		int s = play.game.score;
		Assert.Equal(new[] { 0.2f, 0.3f, 0f, 0.1f }, new[] { "Shots digit 1", "Shots digit 2", "Targets digit 1", "Targets digit 2" }.Select(n => OffsetOf(n).x));
		// The score digits are hundreds, tens and units × 0.1; a score of 8 gives 0, 0 and 0.8.
		Assert.Equal(new[] { 0f, s / 10 * 0.1f, s % 10 * 0.1f }, new[] { 1, 2, 3 }.Select(n => OffsetOf("Score digit " + n).x));
	}

	[Fact]
	public void Victory_pays_score_times_10_times_complexity_once_saves_stars_and_returns_to_the_menu()
	{
		// The ad counter is shared between tests, so only the increase is checked.
		int ads = AdvertisementHandler.requests;
		Play play = new Play().Level(4, 0);
		StringWriter output = new StringWriter();
		play.host.output = output;
		Game_control g = play.game;
		// Shots repeat until each target object is gone, since a single hit may not remove it.
		for (int i = 1; i <= 8; i++)
		{
			while (Play.Find("Target" + i) != null)
			{
				play.Shoot("Target" + i);
			}
		}
		Assert.True(g.fl_end_game && g.fl_victory);
		// Money is 500 plus score × 10 × 1.25; a score of 40 gives 1000.
		int money = 500 + (int)(g.score * 10 * 1.25f);
		play.host.Wait(1);
		Assert.Equal(money, Play.Pref("Money"));
		Assert.Equal(ads + 1, AdvertisementHandler.requests);
		// StarSim10 is always set, StarSim11 only for a score of at least 66 and StarSim12 only
		// for at least 80, while Star10 stays 0.
		Assert.Equal(new[] { 1, g.score >= 66 ? 1 : 0, g.score >= 80 ? 1 : 0 }, new[] { 10, 11, 12 }.Select(n => Play.Pref("StarSim" + n)));
		Assert.Equal(0, Play.Pref("Star10"));
		Assert.True(Play.Drawn("TextureEndGame"));
		Assert.Contains(GUI.drawList, c => c.Contains("TextureStars"));
		Assert.False(Play.Drawn("TextureFail"));
		Assert.True(Play.Drawn("button \"Wait...6\""));

		// While the "Wait...6" button shows, a tap does not leave the level; after 6 seconds the
		// ad is requested and the next tap loads the menu.
		play.host.Tap(150, 60);
		Assert.Equal("level1", Application.loadedLevelName);
		play.host.Wait(6);
		Assert.Equal("ads requested", output.ToString().Trim());
		play.host.Tap(150, 60);
		Assert.Equal("Menu", Application.loadedLevelName);
		// Money is unchanged after leaving, so the payout is made only once.
		Assert.Equal(money, Play.Pref("Money"));
	}

	[Fact]
	public void Moving_targets_carry_their_zones_and_targets_face_the_camera()
	{
		Play play = new Play().Level(2);
		Transform mover = Play.Find("Target8");
		// The first child of the moving target is its zone, which moves with the target.
		Transform zone = mover.Cast<Transform>().First();
		float start = zone.position.y;
		play.host.Wait(1);
		// Over one second the zone drops by about 3 units.
		Assert.InRange(start - zone.position.y, 2.9f, 3.1f);
		Transform still = Play.Find("Target1");
		Vector3 towardCamera = (Camera.mainCamera.transform.position - still.position).normalized;
		// Still targets turn so that their forward points at the main camera.
		Assert.InRange((still.forward - towardCamera).magnitude, 0, 0.001f);
	}

	[Fact]
	public void Bullet_colours_the_zone_it_enters_and_the_hit_sprite_plays_then_goes()
	{
		Play play = new Play(720, "NewGame=1", "Tablet=2", "Bullet=2").Level(2, 1, 3);
		play.host.Tap(1200, 360);
		play.host.Tap(1200, 470);
		play.Shoot("Target1", false);
		Renderer[] zones = Play.Find("Target1").Cast<Transform>().Select(t => t.renderer).ToArray();
		// Exactly one zone of the target turns green, the one the bullet entered.
		Renderer entered = zones.Single(r => r.material.color == Color.green);
		Assert.Null(Play.Find("Bullet(Clone)"));
		Transform hit = Play.Find("Hit(Clone)");
		// The hit sprite uses a 0.2 × 0.2 cell of its sheet, and its offset has already moved off
		// the first cell; it is gone after 1.1 s.
		Assert.Equal(new Vector2(0.2f, 0.2f), hit.renderer.material.mainTextureScale);
		Assert.NotEqual(new Vector2(0, 0), hit.renderer.material.mainTextureOffset);
		play.host.Wait(1.1f);
		Assert.Null(Play.Find("Hit(Clone)"));

		play.host.Tap(1200, 360);
		play.host.Tap(1200, 470);
		play.Shoot("Target1", false);
		// A second bullet into the same zone turns it red.
		Assert.Equal(Color.red, entered.material.color);
	}

	[Fact]
	public void Music_follows_the_level_and_a_shot_plays_its_sound_to_its_end()
	{
		Play play = new Play().Level(5);
		AudioSource music = Play.Find("Music").audio;
		AudioSource shot = Play.Find("Shot sound").audio;
		// Level 5 plays the looping "Level2" clip.
		Assert.Equal("Level2", music.clip.name);
		Assert.True(music.loop && music.isPlaying);
		Assert.False(shot.isPlaying);
		play.host.Tap(1200, 680);
		Assert.True(shot.isPlaying);
		play.host.Wait(2);
		// After two seconds the shot sound has ended, the music keeps playing, and the next shot
		// plays the sound again.
		Assert.False(shot.isPlaying);
		Assert.True(music.isPlaying);
		play.host.Tap(1200, 680);
		Assert.True(shot.isPlaying);
	}
}
