/*
 * Checks the table shown at the end of a round. A win raises and saves the level, pays 5000 into
 * both the live and the saved money, and shows that bonus. A loss keeps level 1, adds 400 to money
 * and shows a $1000 bonus label. The record is replaced only by a higher amount, and the table's
 * buttons lead to the store, the menu level or the shop.
 */
using UnityEngine;
using Xunit;

public class ScoreTable_Test : Game_Test
{
	/// <summary>
	/// Instantiates either the mission manager's win table or the timer's lose table directly, so
	/// its payout can be checked without finishing a round. The 0.2 s wait gives the table time to
	/// apply its effects.
	/// </summary>
	static void Show_Table(bool win)
	{
		Play();
		var missions = Get<Mission_Manager>("Mission_Manager");
		Object.Instantiate(win ? missions.scoretable : Get<Timer_Controller>("Timer").scoretable);
		Run("wait 0.2");
	}

	[Fact]
	public void A_win_advances_and_saves_the_level_once_and_pays_the_bonus_as_a_record()
	{
		// A saved record of 400 is below the 5000 win amount, so the record becomes 5000.
		PlayerPrefs.SetInt("record", 400);
		Show_Table(true);
		Assert.Equal(2, Controller.level);
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Equal(305000, Money_Controller.money);
		Assert.Equal(305000, PlayerPrefs.GetInt("money"));
		Assert.Equal("Level Bonus: $5000", Label("Level_Bonus"));
		Assert.Equal("5000", Label("Record"));
		Assert.Equal(5000, PlayerPrefs.GetInt("record"));
	}

	[Fact]
	public void A_loss_keeps_the_level_and_pays_only_the_consolation()
	{
		Show_Table(false);
		Assert.Equal(1, Controller.level);
		Assert.Equal(300400, Money_Controller.money);
		Assert.Equal("Level Bonus: $1000", Label("Level_Bonus"));
	}

	[Fact]
	public void The_record_is_kept_only_when_beaten()
	{
		// The loss's 400 beats a record of 300, so the record becomes 400. A later table shown
		// with 900 saved leaves 900 unchanged.
		PlayerPrefs.SetInt("record", 300);
		Show_Table(false);
		Assert.Equal(400, PlayerPrefs.GetInt("record"));
		Assert.Equal("400", Label("Record"));
		PlayerPrefs.SetInt("record", 900);
		Object.Instantiate(Get<Timer_Controller>("Timer").scoretable);
		Run("wait 0.2");
		Assert.Equal(900, PlayerPrefs.GetInt("record"));
	}

	[Fact]
	public void The_table_buttons_load_the_level_the_shop_or_the_store()
	{
		Show_Table(false);
		Run("tap ScoreTable_Lose MoreGames");
		Assert.Contains("OpenURL: market://search?q=Example Studio", Host.Printed);
		Run("tap Canvas_ScoreTable MainMenu", "wait 2.5");
		// Going back through MainMenu is expected to print an ad request and, after the wait, to
		// be in Level_01.
		Assert.Contains("Ads: Show", Host.Printed);
		Assert.Equal("Level_01", Host.Scene);
		Show_Table(false);
		Run("tap ScoreTable_Lose Shop");
		Assert.Equal("Shop", Host.Scene);
	}
}
