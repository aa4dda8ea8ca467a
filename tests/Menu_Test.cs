/*
 * Checks the main menu: Play enables play and swaps the menu canvases for the gameplay ones,
 * MoreGames opens a store search, Escape quits and Shop loads the shop scene. Once play starts,
 * the mission panel shows for three seconds and then the go sign for one.
 */
using UnityEngine;
using Xunit;

public class Menu_Test : Game_Test
{
	[Fact]
	public void Play_starts_play_and_removes_the_menu()
	{
		Host.Start();
		Run("wait 2.1");
		Assert.Equal("Level: 1", Label("Level"));
		// Play stays disabled while the menu is up, until its Play button is tapped.
		Assert.False(Controller.can_play);
		Run("tap Canvas_MainMenu Play");
		Assert.True(Controller.can_play);
		Assert.True(Find("Canvas_Gameplay").activeSelf);
		Assert.NotNull(Find("Canvas_Walking"));
		Assert.Null(Find("Canvas_MainMenu"));
		Assert.Null(Find("Level"));
		Assert.Null(Find("Level_Number"));
	}

	[Fact]
	public void Shop_loads_the_shop_more_games_opens_the_store_and_escape_quits()
	{
		Host.Start();
		Run("wait 2.1", "tap Canvas_MainMenu MoreGames");
		Assert.Contains("OpenURL: market://search?q=Example Studio", Host.Printed);
		Run("key Escape");
		Assert.True(Host.Quit);
		Run("tap Canvas_MainMenu Shop");
		Assert.Equal("Shop", Host.Scene);
	}

	[Fact]
	public void The_mission_panel_shows_three_seconds_then_the_go_sign_one_second()
	{
		Play();
		Assert.True(Find("Mission_Info").activeSelf);
		// Waiting 2.9 and then 0.2 seconds brackets the three-second mark. The panel still exists
		// at 2.9 s and is gone by 3.1 s, when the go sign has replaced it for one more second.
		Run("wait 2.9");
		Assert.NotNull(Find("Mission_Info"));
		Run("wait 0.2");
		Assert.Null(Find("Mission_Info"));
		Assert.NotNull(Find("Mission_Go(Clone)"));
		Run("wait 1");
		Assert.Null(Find("Mission_Go(Clone)"));
	}
}
