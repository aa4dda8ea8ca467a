/*
 * Checks shooting on foot. Aiming swaps in the aim camera and crosshair and fires about seven
 * bullets a second from a magazine of 50. Bullets move 80 units a second and are gone after one
 * second, an empty magazine refills after about 1.4 seconds, and aiming turns off when play stops.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Weapon_Test : Game_Test
{
	[Fact]
	public void Aiming_shows_the_crosshair_and_aim_camera_and_fires_about_seven_a_second()
	{
		Play();
		Run("tap Button_Aim Aim");
		Assert.True(Weapon.aim);
		Assert.NotNull(Find("Crosshair"));
		Assert.NotNull(Find("Camera_Human_Aim"));
		Assert.Null(Find("Camera_Human"));
		Run("wait 1");
		// 50 bullets minus about seven fired in one second leaves 42 to 44.
		Assert.InRange(Weapon.bullets, 42, 44);
		Assert.Equal(Weapon.bullets.ToString(), Label("Bullets"));
		Run("tap Button_Aim Aim");
		Assert.Null(Find("Crosshair"));
		Assert.NotNull(Find("Camera_Human"));
	}

	[Fact]
	public void Bullets_fly_80_units_a_second_and_vanish_after_one_second()
	{
		Play();
		Run("tap Button_Aim Aim", "tap Button_Aim Aim");
		var bullet = Find("bullet");
		var z = bullet.transform.position.z;
		Run("wait 0.5");
		// Half a second at 80 units a second moves the bullet 40 along z.
		Assert.Equal(z + 40, bullet.transform.position.z, 0);
		Run("wait 0.6");
		Assert.True(bullet == null);
	}

	[Fact]
	public void An_empty_magazine_reloads_in_one_point_four_seconds()
	{
		Play();
		Weapon.bullets = 0;
		// At 1.3 s the empty magazine is still empty and nothing has fired. By 1.5 s it has
		// refilled, with at most one bullet already spent.
		Run("tap Button_Aim Aim", "wait 1.3");
		Assert.Equal(0, Weapon.bullets);
		Assert.Null(Find("bullet"));
		Run("wait 0.2");
		Assert.InRange(Weapon.bullets, 49, 50);
	}

	[Fact]
	public void Aim_goes_off_when_play_ends()
	{
		Play();
		Run("tap Button_Aim Aim");
		// Stopping play while aiming is expected to turn the aim off and bring back the normal
		// human camera.
		Controller.can_play = false;
		Run("wait 0.1");
		Assert.False(Weapon.aim);
		Assert.NotNull(Find("Camera_Human"));
	}
}
