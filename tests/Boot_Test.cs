/*
 * Checks the boot scene: which level it loads from the saved level after about two seconds, which
 * objects survive that load, and the money read from the save.
 */
using UnityEngine;
using Xunit;

public class Boot_Test : Game_Test
{
	[Fact]
	public void Loads_the_saved_level_after_two_seconds_and_keeps_its_objects()
	{
		PlayerPrefs.SetInt("level", 3);
		Host.Start();
		// 1.9 s is just before the load and 2.1 s just after, bracketing the two-second delay.
		Run("wait 1.9");
		Assert.Equal("Boot", Host.Scene);
		Run("wait 0.2");
		Assert.Equal("Level_03", Host.Scene);
		foreach (var kept in new[] { "Controller", "Audio_Controller", "Ads", "HeyZap", "ChartBoost_Load" })
			Assert.NotNull(Find(kept));
	}

	[Fact]
	public void Nothing_saved_loads_level_1_with_the_starting_money()
	{
		Host.Start();
		Run("wait 2.1");
		Assert.Equal("Level_01", Host.Scene);
		Assert.Equal(300000, Money_Controller.money);
	}

	[Fact]
	public void A_relaunch_keeps_the_saved_money()
	{
		PlayerPrefs.SetInt("money", 12345);
		Host.Start();
		Run("wait 0.1");
		Assert.Equal(12345, Money_Controller.money);
	}

	[Fact]
	public void A_saved_level_outside_1_to_10_loads_no_scene()
	{
		PlayerPrefs.SetInt("level", 11);
		Host.Start();
		Run("wait 3");
		Assert.Equal("Boot", Host.Scene);
	}
}
