/*
 * Checks the music. A saved track number of 2 still plays track_02 in the level after a trip
 * through the shop. A new number applied with Sound_Update switches the clip and is saved, and
 * menu buttons play the click one-shot.
 */
using UnityEngine;
using Xunit;

public class Sound_Test : Game_Test
{
	[Fact]
	public void The_saved_track_plays_on_in_the_level_and_after_the_shop_and_a_new_choice_is_saved()
	{
		PlayerPrefs.SetInt("sound", 2);
		Host.Start();
		Run("wait 2.5", "tap Canvas_MainMenu Shop", "wait 0.5", "tap Shop Close", "wait 0.1");
		Assert.Equal("Level_01", Host.Scene);
		var music = Get<AudioSource>("Controller");
		Assert.Equal("track_02", music.clip.name);
		Assert.True(music.isPlaying);
		Sound_Controller.sound = 4;
		// The new number takes effect once Sound_Update is sent to the Controller object, after
		// which both the clip and the saved value follow it.
		Find("Controller").SendMessage("Sound_Update");
		Assert.Equal("track_04", music.clip.name);
		Assert.Equal(4, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void Buttons_click()
	{
		Host.Start();
		Run("wait 2.5", "tap Canvas_MainMenu MoreGames");
		Assert.Equal("click", Get<AudioSource>("Audio_Controller").oneShot.name);
	}
}
