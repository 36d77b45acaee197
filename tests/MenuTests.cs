using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The "Menu" scene: save, title, level picker, shop and in-app items.</summary>
public class MenuTests
{
	[Fact]
	public void First_start_initialises_the_save_and_counts_stars_per_mode()
	{
		new Play();
		Assert.Equal(new[] { 500, 1, 0, 1, 1 }, new[] { "Money", "Weapon1", "Weapon2", "CurWeapon", "ArcadeMod" }.Select(Play.Pref));

		// With NewGame set, saved values are kept rather than replaced by the first-start
		// defaults, so Money reads 42 instead of 500.
		Play saved = new Play(720, "NewGame=1", "Money=42", "Star1=1", "Star2=2", "StarSim1=1", "StarSim54=1");
		Assert.Equal(42, Play.Pref("Money"));
		Assert.Equal(1, saved.menu.level_score_arc);
		Assert.Equal(2, saved.menu.level_score_sim);
	}

	[Fact]
	public void Title_buttons_open_the_level_picker_and_the_shop_and_exit_quits()
	{
		Play play = new Play();
		// The host has run the first frame: the title's three buttons are drawn.
		Assert.Equal(3, GUI.drawList.Count(c => c.StartsWith("button")));
		// On the title screen, (345, 370) opens the level picker and (345, 500) opens the shop.
		// (1150, 60) goes back to the title, which draws TextureBgIndexMenuRect, and (1150, 650)
		// quits.
		play.host.Tap(345, 370);
		Assert.True(Play.Drawn("TextureLevel1 "));
		play.host.Tap(1150, 60);
		play.host.Tap(345, 500);
		Assert.True(Play.Drawn("TextureWeapon1 "));
		play.host.Tap(1150, 60);
		Assert.True(Play.Drawn("TextureBgIndexMenuRect"));
		Assert.False(play.host.quit);
		play.host.Tap(1150, 650);
		Assert.True(play.host.quit);
	}

	[Fact]
	public void Level_picker_unlocks_rows_by_stars_switches_modes_scrolls_and_loads_a_wave()
	{
		Play play = new Play(720, "NewGame=1", "ArcadeMod=1", "Star1=1", "Star2=1", "Star3=1", "Star4=1");
		play.host.Tap(345, 370);
		Assert.True(Play.Drawn("TextureLevel2 "));
		Assert.True(Play.Drawn("TextureLevel3G"));
		Assert.Equal(4, GUI.drawList.Count(c => c.Contains("TextureStars")));
		Assert.True(Play.Drawn("TextureFont (1113.6, 678.39996, 38.399998, 49.919994) uv (-0.005"));
		Assert.True(Play.Drawn("TextureFont (1152, 678.39996, 38.399998, 49.919994) uv (0.397"));
		// Row 3 is locked: no wave button there.
		play.host.Tap(548, 650);
		Assert.Equal(0, Play.Pref("NextLevel"));

		// (1150, 440) switches ArcadeMod to 0, marks the mode with TextureRed and hides the stars;
		// (1150, 320) switches it back to 1 with TextureGreen.
		play.host.Tap(1150, 440);
		Assert.Equal(0, Play.Pref("ArcadeMod"));
		Assert.True(Play.Drawn("label TextureRed"));
		Assert.DoesNotContain(GUI.drawList, c => c.Contains("TextureStars"));
		play.host.Tap(1150, 320);
		Assert.Equal(1, Play.Pref("ArcadeMod"));
		Assert.True(Play.Drawn("label TextureGreen"));

		// Dragging up by 300 pixels scrolls the list, so its offset goes negative.
		play.host.Drag(300, 600, 300, 300);
		Assert.True(play.menu.offset_level_texture < 0);
		play.host.Tap(1150, 60);
		Assert.True(Play.Drawn("TextureBgIndexMenuRect"));

		play.host.Tap(345, 370);
		// (548, 394) is a wave button in an unlocked row: it stores 4 in NextLevel and loads
		// level1.
		play.host.Tap(548, 394);
		Assert.Equal(4, Play.Pref("NextLevel"));
		Assert.Equal("level1", Application.loadedLevelName);
	}

	[Fact]
	public void Shop_buys_a_weapon_money_covers_and_a_short_tap_equips_it()
	{
		Play play = new Play(720, "NewGame=1", "Money=5000", "Weapon1=1", "CurWeapon=1");
		play.host.Tap(345, 500);
		Assert.True(Play.Drawn("texture TextureEquipped (737.28, 179.2"));
		Assert.Equal(7, GUI.drawList.Count(c => c.Contains("TextureFont")));
		// Buying at (860, 465) takes Money from 5000 to 1500, so Weapon2 costs 3500. Buying does
		// not equip it: CurWeapon stays 1.
		play.host.Tap(860, 465);
		Assert.Equal(1, Play.Pref("Weapon2"));
		Assert.Equal(1500, Play.Pref("Money"));
		Assert.Equal(1, Play.Pref("CurWeapon"));
		// A short tap on an owned weapon's row equips it. The equipped mark moves from y 179.2 to
		// 435.2, which is 256 pixels lower.
		play.host.Tap(300, 300);
		Assert.Equal(2, Play.Pref("CurWeapon"));
		Assert.True(Play.Drawn("texture TextureEquipped (737.28, 435.2"));
		play.host.Drag(300, 600, 300, 300);
		Assert.True(play.menu.offset_level_texture < 0);
	}

	[Fact]
	public void Shop_leaves_what_money_does_not_cover_caps_stock_at_99_and_ignores_a_held_press()
	{
		Play play = new Play(720, "NewGame=1", "Money=3400", "Weapon1=1", "Weapon3=1", "CurWeapon=1", "Bullet=99");
		play.host.Tap(345, 500);
		// Money is 3400, less than the 3500 Weapon2 costs, so nothing is bought and no money is
		// taken.
		play.host.Tap(860, 465);
		Assert.Equal(0, Play.Pref("Weapon2"));
		Assert.Equal(3400, Play.Pref("Money"));
		// A press held for 0.5 seconds does not count as a tap, so CurWeapon stays 1. The short
		// tap that follows equips Weapon3.
		play.host.Hold(300, 600, 0.5f);
		Assert.Equal(1, Play.Pref("CurWeapon"));
		play.host.Tap(300, 600);
		Assert.Equal(3, Play.Pref("CurWeapon"));

		play.host.Tap(1150, 440);
		// Bullet already stands at 99, so the purchase is refused and Money stays 3400.
		play.host.Tap(860, 210);
		Assert.Equal(99, Play.Pref("Bullet"));
		Assert.Equal(3400, Play.Pref("Money"));
	}

	[Fact]
	public void Shop_items_buy_super_bullets_and_tablets_while_money_covers_them()
	{
		Play play = new Play();
		play.host.Tap(345, 500);
		play.host.Tap(1150, 440);
		Assert.True(Play.Drawn("label TextureRed"));
		play.host.Tap(860, 210);
		// Starting from 500, one super bullet and one tablet leave 100. The second tablet tap buys
		// nothing, because Tablet stays 1.
		play.host.Tap(860, 465);
		play.host.Tap(860, 465);
		Assert.Equal(new[] { 1, 1, 100 }, new[] { "Bullet", "Tablet", "Money" }.Select(Play.Pref));
		Assert.True(Play.Drawn("TextureFont (849.92, 64, 64, 83.2) uv (0.097"));
	}

	[Fact]
	public void In_app_items_stay_unbought_unpaid_and_a_paid_purchase_grants_its_item_once()
	{
		// On a 1400-high screen, the shop button is at y 850 and the level picker at y 710. The
		// three in-app buttons stand 256 pixels apart.
		Play play = new Play(1400);
		play.host.Tap(345, 850);
		play.host.Tap(1150, 440);
		float[] buttons = { 720, 976, 1232 };
		foreach (float y in buttons)
		{
			play.host.Tap(860, y);
		}
		Assert.Equal(new[] { 0, 0, 0, 0, 500 }, new[] { "Item3", "Item4", "Item5", "Bonus_donate_score", "Money" }.Select(Play.Pref));

		// A menu loaded again listens once, not twice.
		Application.LoadLevel("Menu");
		play.host.Wait(0.1f);
		play.host.Tap(345, 850);
		play.host.Tap(1150, 440);
		// Once paid is set, each item is granted exactly once. The donate bonus adds 1000000 to
		// the 500 Money, and the level picker then draws TextureLevel6.
		GoogleIAB.paid = true;
		foreach (float y in buttons)
		{
			play.host.Tap(860, y);
		}
		Assert.Equal(new[] { 1, 1, 1, 1, 1000500 }, new[] { "Item3", "Item4", "Item5", "Bonus_donate_score", "Money" }.Select(Play.Pref));
		play.host.Tap(1150, 60);
		play.host.Tap(345, 710);
		Assert.True(Play.Drawn("TextureLevel6 "));
	}
}
