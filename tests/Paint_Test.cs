/*
 * Checks the shop's paint and lock buttons. A paint choice is saved under the current character's
 * key, and a lock costs 5000, is saved and removed once bought, and stays removed on later visits.
 * When money runs short the lock plays a refusal sound instead.
 */
using UnityEngine;
using Xunit;

public class Paint_Test : Game_Test
{
	/// <summary>
	/// Shop sounds are checked through the last one-shot clip played by the Audio_Controller
	/// source.
	/// </summary>
	static AudioSource Sound() => Get<AudioSource>("Audio_Controller");

	[Fact]
	public void A_paint_button_saves_the_choice_for_the_character_and_plays_the_paint_sound()
	{
		Host.Start();
		Run("wait 2.5", "tap Canvas_MainMenu Shop", "tap Shop Right", "tap Button_03 Set");
		// After moving right to character 2, paint 3 is saved under character 2's key, while
		// character 1's key holds 1.
		Assert.Equal(3, PlayerPrefs.GetInt("player_object_02_item_b"));
		Assert.Equal(1, PlayerPrefs.GetInt("player_object_01_item_b"));
		Assert.Equal("paint", Sound().oneShot.name);
	}

	[Fact]
	public void A_lock_costs_5000_or_plays_the_refusal()
	{
		PlayerPrefs.SetInt("money", 7000);
		Host.Start();
		Run("wait 2.5", "tap Canvas_MainMenu Shop", "tap locker_02 Unlock");
		// With 7000 saved, the first lock leaves 2000. The second lock then costs more than
		// remains, so money stays at 2000 and locker_03 stays in place.
		Assert.Equal(2000, Money_Controller.money);
		Assert.Equal(1, PlayerPrefs.GetInt("locker_item_b_02"));
		Assert.Null(Find("locker_02"));
		Assert.Equal("money", Sound().oneShot.name);
		Run("tap locker_03 Unlock");
		Assert.Equal(2000, Money_Controller.money);
		Assert.NotNull(Find("locker_03"));
		Assert.Equal("cant", Sound().oneShot.name);
	}

	[Fact]
	public void A_bought_lock_stays_gone_on_the_next_visit()
	{
		PlayerPrefs.SetInt("locker_item_b_04", 1);
		Host.Start();
		Run("wait 2.5", "tap Canvas_MainMenu Shop", "wait 0.1");
		Assert.Null(Find("locker_04"));
		Assert.NotNull(Find("locker_05"));
	}
}
