/*
 * Checks driving: Enter_Car boots into play, moves the player to the parked car and taps Enter,
 * and each test then drives with held keys and button taps and reads the car's position and
 * heading, an enemy's state or the game-over objects.
 */
using UnityEngine;
using Xunit;

public class Driving_Test : Game_Test
{
	static Transform Enter_Car()
	{
		Play();
		Run("move -1.5 20", "tap Enter_Exit_Car Enter");
		return Find("Car_Driving").transform;
	}

	[Fact]
	public void The_driven_car_moves_forward_on_accelerate_and_turns()
	{
		var car = Enter_Car();
		Run("hold UpArrow", "wait 1", "release UpArrow");
		Assert.InRange(car.position.z, 30, 30.5f);
		Run("hold LeftArrow", "wait 1", "release LeftArrow");
		// One second of left turn leaves a heading near 300, that is 60 degrees left of 0, since
		// eulerAngles wraps negative angles into 0 to 360.
		Assert.InRange(car.eulerAngles.y, 298, 302);
		Run("tap Buttons Brake_Start", "wait 1", "tap Buttons Brake_Stop");
		Assert.True(car.position.z < 26);
		Assert.Equal(6, Find("Moto_Off").transform.position.x);
	}

	[Fact]
	public void Turbo_goes_faster_and_drains_its_fill_in_ten_seconds_and_stopping_it_keeps_a_held_up_arrow()
	{
		var car = Enter_Car();
		var z = car.position.z;
		Run("hold UpArrow", "tap Buttons Turbo_Start", "wait 1");
		// One second of turbo covers 19.5 to 21 units, about double the 10 units a second measured
		// once the fill is spent.
		Assert.InRange(car.position.z - z, 19.5f, 21);
		Assert.Equal(0.9f, Buttons.turbo_fill, 1);
		Run("wait 9.5");
		Assert.Equal(0, Buttons.turbo_fill);
		z = car.position.z;
		Run("wait 1");
		// A precision of 0 rounds both values to whole numbers, so any gain that rounds to 10
		// passes.
		Assert.Equal(10, car.position.z - z, 0);
		z = car.position.z;
		Run("tap Buttons Turbo_Stop", "wait 1");
		Assert.Equal(10, car.position.z - z, 0);
	}

	[Fact]
	public void A_driven_car_knocks_an_enemy_down_for_4_seconds_but_a_parked_car_or_a_walker_does_not()
	{
		Play();
		var enemy = Get<Enemy>("Enemy");
		enemy.transform.position = new Vector3(0, 0, 22);
		Run("move 1 22", "wait 0.2");
		Assert.False(enemy.car_hit);
		enemy.transform.position = new Vector3(0, 0, 40);
		Run("move -1.5 20", "tap Enter_Exit_Car Enter", "hold UpArrow", "wait 1.5");
		Assert.True(enemy.car_hit);
		Run("wait 2", "release UpArrow");
		var z = enemy.transform.position.z;
		Run("wait 1.8");
		// The enemy still lies still 3.8 s after the 1.5 s drive that hit it and walks again by
		// 4.8 s, bracketing the 4-second knock-down.
		Assert.Equal(z, enemy.transform.position.z);
		Run("wait 1");
		Assert.False(enemy.car_hit);
		Assert.True(enemy.transform.position.z > z);
	}

	[Fact]
	public void A_driven_car_hit_100_times_explodes_and_ends_the_game()
	{
		var car = Enter_Car();
		var bullet = Get<Weapon_Enemy>("Enemy_Muzzle").bullet;
		for (int i = 0; i < 100; i++)
		{
			Object.Instantiate(bullet).transform.position = car.position;
			Run("wait 0.02");
		}
		Assert.NotNull(Find("Explosion(Clone)"));
		Assert.False(Controller.can_play);
		Run("wait 1");
		Assert.NotNull(Find("ScoreTable_Lose(Clone)"));
	}

	[Fact]
	public void A_car_front_kills_a_walking_player()
	{
		Play();
		var front = Find("Collider_Front").transform.position;
		Run("move " + front.x + " " + front.z);
		Assert.False(Controller.can_play);
		Run("wait 1");
		Assert.NotNull(Find("ScoreTable_Lose(Clone)"));
	}
}
