/*
 * Checks how a round ends and what it pays, plus the weapon 9 pulse rule and the back key, through
 * the same Play harness used by the level tests.
 */
using UnityEngine;
using Xunit;

/// <summary>The end-of-round rules, the pulse needle's green zone and the back key.</summary>
public class RuleTests
{
	[Fact]
	public void Loss_by_ammo_pays_with_complexity_1_once()
	{
		Play play = new Play().Level(6, 0);
		play.Shoot("Target1");
		int score = play.game.score;
		Assert.True(score > 0);
		while (play.game.count_fire > 0)
		{
			play.host.Tap(1200, 680);
		}
		play.host.Wait(1);
		Assert.True(play.game.fl_end_game);
		Assert.False(play.game.fl_victory);
		// A loss pays 500 + score × 10, with no complexity factor; a score of 7 gives 570.
		Assert.Equal(500 + score * 10, Play.Pref("Money"));
		Assert.True(Play.Drawn("TextureFail"));
	}

	[Fact]
	public void Loss_by_the_rpg_rule_pays_and_asks_for_ads_once()
	{
		int ads = AdvertisementHandler.requests;
		Play play = new Play().Level(13, 0);
		// On level 13 one shot at Target1 already ends the round as a loss.
		play.Shoot("Target1");
		int score = play.game.score;
		play.host.Wait(1);
		Assert.True(play.game.fl_end_game);
		Assert.False(play.game.fl_victory);
		Assert.Equal(500 + score * 10, Play.Pref("Money"));
		// The loss pays once and asks for exactly one ad.
		Assert.Equal(ads + 1, AdvertisementHandler.requests);
	}

	[Fact]
	public void Weapon_9_counts_a_needle_on_its_negative_side_as_green()
	{
		Play play = new Play().Level(2, 0, 9);
		float angle;
		do
		{
			play.host.Wait(1 / 30f);
			angle = Play.Find("Pulse needle").eulerAngles.z;
		}
		while (angle < 300 || angle > 320);
		play.host.Tap(1200, 680);
		// For weapon 9 a shot at that angle still shows the green ring.
		Assert.True(Play.Find("Green ring").renderer.enabled);
	}

	[Fact]
	public void Escape_loads_the_menu()
	{
		Play play = new Play().Level(1);
		play.host.Run("key escape");
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
