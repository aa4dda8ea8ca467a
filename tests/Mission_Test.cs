/*
 * Checks the stealing mission: with enemies cleared, reaching the car marks it stolen, and driving
 * it into the garage completes the mission, saves level 2 and leads to Level_02. At level 10 a win
 * shows the ending instead of the score table. Reaching the car while enemies remain steals
 * nothing, and leaving the car's trigger points the arrow back at the parked car.
 */
using UnityEngine;
using Xunit;

public class Mission_Test : Game_Test
{
	/// <summary>
	/// Enemies are cleared first because the car only counts as stolen when none remain. The player
	/// then walks to the car, enters it and holds the accelerator for five seconds, which the
	/// winning tests expect to reach the garage.
	/// </summary>
	static void Steal_The_Car()
	{
		Clear_Enemies();
		Run("move -1.5 20");
		Assert.True(Arrow.car_stolen);
		Run("tap Enter_Exit_Car Enter", "hold UpArrow", "wait 5", "release UpArrow");
	}

	[Fact]
	public void Driving_the_stolen_car_into_the_garage_wins_and_saves_level_2()
	{
		Play();
		Steal_The_Car();
		Assert.True(Mission_Manager.mission_complete);
		Run("wait 1.1");
		Assert.NotNull(Find("ScoreTable_Win(Clone)"));
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Run("tap ScoreTable_Win Next", "wait 0.1");
		Assert.Equal("Level_02", Host.Scene);
	}

	[Fact]
	public void Reaching_the_car_while_enemies_remain_steals_nothing_and_the_garage_counts_a_car_once()
	{
		Play();
		Run("move -1.5 20");
		Assert.False(Arrow.car_stolen);
		Run("tap Enter_Exit_Car Enter", "hold UpArrow", "wait 5", "release UpArrow");
		Assert.False(Get<Garage>("Garage").garage_circle.activeSelf);
		Assert.False(Mission_Manager.mission_complete);
		// The player brakes for two seconds and then drives on for two more, passing the garage
		// again, after which car_to_steal is expected to read 0.
		Run("tap Buttons Brake_Start", "wait 2", "tap Buttons Brake_Stop", "hold UpArrow", "wait 2");
		Assert.Equal(0, Mission_Manager.car_to_steal);
	}

	[Fact]
	public void Leaving_the_car_outside_its_trigger_clears_the_theft()
	{
		Play();
		Clear_Enemies();
		Run("move -1.5 20", "move -20 20");
		Assert.False(Arrow.car_stolen);
		Assert.Equal(Find("Car_Off"), Arrow.target);
	}

	[Fact]
	public void Level_10_ends_with_the_ending_instead_of_the_score_table()
	{
		// Saving level 10 before Play makes this round the last one, so winning it shows the
		// ending canvas.
		PlayerPrefs.SetInt("level", 10);
		Play();
		Steal_The_Car();
		Run("wait 1.1");
		Assert.NotNull(Find("Canvas_Ending(Clone)"));
		Assert.Null(Find("ScoreTable_Win(Clone)"));
	}
}
