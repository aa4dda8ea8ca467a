/*
 * Checks pausing: Escape sets the time scale to 0 and stops the countdown, and a further pause tap
 * adds no second pause canvas. Play on that canvas resumes the countdown. In the menu, pausing
 * does nothing, and MainMenu brings the menu back with time scale 1.
 */
using UnityEngine;
using Xunit;

public class Pause_Test : Game_Test
{
	[Fact]
	public void Escape_freezes_play_once_and_play_resumes()
	{
		Play();
		Run("key Escape");
		Assert.Equal(0, Time.timeScale);
		var time = Timer_Controller.time;
		Run("tap Pause_GamePlay Pause", "wait 2");
		Assert.Equal(time, Timer_Controller.time);
		Assert.Single(Host.Objects, o => o.name == "Canvas_Pause(Clone)");
		Run("tap Canvas_Pause Play", "wait 1");
		Assert.True(Controller.can_play);
		Assert.Null(Find("Canvas_Pause(Clone)"));
		// Only the one second after resuming counts, so the timer sits one below its frozen value,
		// compared to zero decimal places.
		Assert.Equal(time - 1, Timer_Controller.time, 0);
	}

	[Fact]
	public void The_menu_does_not_pause_and_main_menu_reloads_the_level()
	{
		Host.Start();
		Run("wait 2.5", "tap Pause_GamePlay Pause");
		Assert.Null(Find("Canvas_Pause(Clone)"));
		Run("tap Canvas_MainMenu Play", "tap Pause_GamePlay Pause", "tap Canvas_Pause MainMenu");
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(Find("Canvas_MainMenu"));
	}
}
