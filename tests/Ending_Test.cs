/*
 * Checks that the ending adds 10000 to the 300000 start, saves level 1, and that its MainMenu
 * button loads Level_01.
 */
using UnityEngine;
using Xunit;

public class Ending_Test : Game_Test
{
	[Fact]
	public void The_ending_pays_10000_sets_level_1_and_main_menu_loads_level_01()
	{
		PlayerPrefs.SetInt("level", 10);
		Play();
		Object.Instantiate(Get<Mission_Manager>("Mission_Manager").ending);
		Run("wait 0.1");
		Assert.Equal(310000, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Run("tap Canvas_Ending MainMenu");
		Assert.Equal("Level_01", Host.Scene);
	}
}
