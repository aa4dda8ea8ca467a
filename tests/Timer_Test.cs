/*
 * Checks the round timer. It starts at 30 plus 60 for the car and for each enemy, counts down only
 * once play starts, and blinks a warning under 10 seconds. At zero it shows a single losing table,
 * and a round that starts with under 30 seconds gets a checkpoint worth 20 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Timer_Test : Game_Test
{
	[Fact]
	public void Counts_down_from_30_plus_60_for_the_car_and_each_enemy()
	{
		Host.Start();
		Run("wait 3.1");
		// 210 is 30 plus three shares of 60, one for the car and one for each of two enemies. It
		// holds at 210 in the menu and reads 200 after ten seconds of play.
		Assert.Equal("210", Label("Timer"));
		Run("tap Canvas_MainMenu Play", "wait 10");
		Assert.Equal(200, Timer_Controller.time, 0);
	}

	[Fact]
	public void The_warning_blinks_only_under_10_seconds()
	{
		Play();
		var warning = Get<RawImage>("Timer_Warning");
		Run("wait 1");
		Assert.False(warning.enabled);
		// Forcing 9 seconds puts the timer under the threshold. Two readings 0.3 s apart must then
		// differ, which shows the blink.
		Timer_Controller.time = 9;
		Run("wait 0.3");
		var first = warning.enabled;
		Run("wait 0.3");
		Assert.NotEqual(first, warning.enabled);
	}

	[Fact]
	public void At_zero_one_losing_table_shows()
	{
		Play();
		Timer_Controller.time = 0.5f;
		Run("wait 1");
		Assert.True(Timer_Controller.timesup);
		Assert.False(Controller.can_play);
		// Turning play back on after time is up still leaves exactly one losing table, so the zero
		// state does not spawn a second.
		Controller.can_play = true;
		Run("wait 1");
		Assert.Single(Host.Objects, o => o.name == "ScoreTable_Lose(Clone)");
		Assert.Equal("0", Label("Timer"));
	}

	[Fact]
	public void A_round_left_under_30_seconds_gets_a_time_checkpoint_worth_20()
	{
		// The time is set before Play, so the round starts with 5 seconds, under 30, and the time
		// checkpoint is placed. Walking onto it adds 20 seconds and removes it.
		Timer_Controller.time = 5;
		Play();
		Run("wait 1");
		var checkpoint = Find("CheckPoint_Time").transform.position;
		var time = Timer_Controller.time;
		Run("move " + checkpoint.x + " " + checkpoint.z);
		Assert.Equal(time + 20, Timer_Controller.time, 0);
		Assert.Null(Find("CheckPoint_Time"));
		Assert.NotNull(Find("Time_Effect(Clone)"));
	}

	[Fact]
	public void A_round_left_with_30_seconds_or_more_gets_no_time_checkpoint()
	{
		Play();
		Assert.Null(Find("CheckPoint_Time"));
	}
}
