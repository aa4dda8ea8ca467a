/*
 * Checks the character shop. Browsing stays within characters 1 to 5 and removes the arrow at each
 * end. Buying a locked character spends its price, saves the unlock and the money, hides the buy
 * button and updates the label, and the level then shows that character. Too little money or no
 * full version spends nothing, leaving on a locked character falls back to character 1, and an
 * item unlocks the character whose number it carries.
 */
using UnityEngine;
using Xunit;

public class Shop_Test : Game_Test
{
	/// <summary>
	/// The 2.5 s wait lets the menu appear before Shop is tapped, and the 0.5 s wait lets the shop
	/// scene load.
	/// </summary>
	static void Open_Shop()
	{
		Host.Start();
		Run("wait 2.5", "tap Canvas_MainMenu Shop", "wait 0.5");
	}

	[Fact]
	public void Buying_a_locked_character_spends_and_saves_and_the_model_and_bars_follow()
	{
		Open_Shop();
		Assert.NotNull(Camera.main);
		Assert.Null(Find("Button_Buy"));
		Run("tap Shop Right");
		// Character 2 costs 60000, so buying it takes 300000 down to 240000. Its speed bar is
		// scaled to 0.52.
		Assert.Equal("60000", Label("Price"));
		Assert.NotNull(Find("Button_Buy"));
		Assert.NotNull(Find("Player_02"));
		Assert.Null(Find("Player_01"));
		Assert.Equal(0.52f, Find("Speed").transform.localScale.x);
		Run("tap Shop Buy");
		Assert.Equal(240000, Money_Controller.money);
		Assert.Equal(1, PlayerPrefs.GetInt("player_object_02"));
		Assert.Equal(240000, PlayerPrefs.GetInt("money"));
		Assert.Null(Find("Button_Buy"));
		Assert.Equal("$240000", Label("Money"));
		Run("tap Shop Close");
		Assert.Equal("Level_01", Host.Scene);
		Run("wait 0.1");
		Assert.NotNull(Find("Player_02"));
	}

	[Fact]
	public void Browsing_stays_within_the_count_and_the_last_character_can_be_bought()
	{
		Open_Shop();
		Run("tap Shop Left");
		Assert.Equal(1, Shop.player_object);
		Assert.Null(Find("button_left"));
		// Six taps right from character 1 still stop at character 5. Buying it then leaves 180000,
		// which means a price of 120000.
		for (int i = 0; i < 6; i++) Run("tap Shop Right");
		Assert.Equal(5, Shop.player_object);
		Assert.Null(Find("button_right"));
		Run("tap Shop Buy");
		Assert.Equal(180000, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("player_object_05"));
	}

	[Fact]
	public void Buying_with_too_little_money_spends_nothing()
	{
		// 100000 is below character 5's price of 120000, so the purchase is refused and the buy
		// button remains.
		PlayerPrefs.SetInt("money", 100000);
		Open_Shop();
		for (int i = 0; i < 4; i++) Run("tap Shop Right");
		Run("tap Shop Buy");
		Assert.Equal(100000, Money_Controller.money);
		Assert.Equal(0, Shop.player_object_05);
		Assert.NotNull(Find("Button_Buy"));
	}

	[Fact]
	public void Leaving_on_a_locked_character_shows_character_1_in_the_level()
	{
		Open_Shop();
		Run("tap Shop Right", "tap Shop Right", "key Escape", "wait 0.1");
		Assert.Equal("Level_01", Host.Scene);
		Assert.NotNull(Find("Player_01"));
		Assert.Null(Find("Player_03"));
	}

	[Fact]
	public void Without_the_full_version_buy_offers_it_instead_of_spending()
	{
		Open_Shop();
		// With fullversion cleared, Buy opens the full-version canvas instead of spending. Its
		// Download button opens the store page and Close removes the canvas.
		Shop.fullversion = false;
		Run("tap Shop Right", "tap Shop Buy");
		Assert.Equal(300000, Money_Controller.money);
		Run("tap Canvas_FullVersion Download");
		Assert.Contains("OpenURL: market://details?id=com.example.fullversion", Host.Printed);
		Run("tap Canvas_FullVersion Close");
		Assert.Null(Find("Canvas_FullVersion(Clone)"));
	}

	[Fact]
	public void An_item_unlocks_the_character_it_names()
	{
		Open_Shop();
		// An item whose cc is 3 unlocks player_object_03 only, and player_object_04 stays at 0.
		new GameObject("Item").AddComponent<item>().cc = 3;
		Run("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("player_object_03"));
		Assert.Equal(0, PlayerPrefs.GetInt("player_object_04"));
	}
}
