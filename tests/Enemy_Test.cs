/*
 * Checks enemies: their count and the Arrow target, death and money drops after Clear_Enemies, the
 * range they walk in, and how their hits wear the player's life down to the losing table.
 */
using UnityEngine;
using Xunit;

public class Enemy_Test : Game_Test
{
	[Fact]
	public void Enemies_hit_100_times_die_drop_money_and_are_no_longer_counted()
	{
		Play();
		Run("wait 0.2");
		Assert.Equal(2, Mission_Manager.enemies);
		Assert.Equal(Find("Enemy"), Arrow.target);
		Clear_Enemies();
		Assert.Equal(0, Mission_Manager.enemies);
		Assert.Null(Find("Enemy"));
		Assert.NotNull(Find("Enemy(Dead)"));
		Assert.NotNull(Find("Money_Drop(Clone)"));
		Run("wait 0.2");
		Assert.Equal(Find("Car_To_Steal"), Arrow.target);
	}

	[Fact]
	public void Enemies_walk_to_the_player_only_between_14_and_60_units()
	{
		Play();
		var enemy = Find("Enemy").transform;
		Run("move -40 -1", "wait 2");
		// From x -40, z -1 the enemy stays at z 70 for 2 s; with the player at z 20 it walks until
		// it stops near z 34, about 14 units away.
		Assert.Equal(70, enemy.position.z, 1);
		Run("move -40 20", "wait 10");
		Assert.InRange(enemy.position.z, 33.5f, 34.5f);
	}

	[Fact]
	public void Enemy_hits_shrink_the_life_bar_and_the_last_shows_the_losing_table()
	{
		Play();
		Run("move -40 40", "wait 20");
		Assert.True(Life_Controller.life < 10);
		// The Life bar's x scale is life / 10, so a life of 7 shows as 0.7.
		Assert.Equal(Life_Controller.life / 10, Find("Life").transform.localScale.x, 3);
		Run("wait 60");
		Assert.Equal(0, Life_Controller.life);
		Assert.False(Controller.can_play);
		Assert.NotNull(Find("ScoreTable_Lose(Clone)"));
	}
}
