/*
 * Checks the intro cameras, the tutorial, timed spawners and movers, particle effects and the
 * raycast tool; most tests boot the registered scenes, and the last builds a scene of its own with
 * Host.AddScene and starts there.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Effects_Test : Game_Test
{
	static string[] Cameras() => Host.Objects.Where(o => o.activeInHierarchy && o.name.StartsWith("Camera_Intro")).Select(o => o.name).ToArray();

	[Fact]
	public void One_random_intro_camera_shows_three_seconds_then_the_fourth_and_a_high_tap_ends_the_tutorial()
	{
		Host.Start();
		Run("wait 2.5");
		Assert.Single(Cameras());
		Assert.NotEqual("Camera_Intro_04", Cameras()[0]);
		Run("wait 3");
		Assert.Equal(new[] { "Camera_Intro_04" }, Cameras());
		// Only the click at y 300, the higher of the two on the 480-pixel-high default screen,
		// closes the tutorial.
		Run("click 400 100");
		Assert.NotNull(Find("Tutorial"));
		Run("click 400 300");
		Assert.Null(Find("Tutorial"));
	}

	[Fact]
	public void Spawners_and_movers_act_at_their_rates()
	{
		Host.Start();
		Run("wait 2.1");
		var traffic = Find("Traffic_Car(Clone)").transform;
		Assert.Equal(Find("Vehicles").transform, traffic.parent);
		Assert.Equal(40, traffic.position.z);
		var challenger = Find("Challenger").transform.position.z;
		var wheel = Find("Wheel").transform.localRotation;
		var spin = Find("Arrow_Red").transform.eulerAngles.y;
		Run("wait 0.1");
		// In 0.1 s the challenger gains 0.5 units and the arrow 18 degrees, rates of 5 units and
		// 180 degrees a second.
		Assert.Equal(challenger + 0.5f, Find("Challenger").transform.position.z, 2);
		Assert.Equal(18, Find("Arrow_Red").transform.eulerAngles.y - spin, 0);
		Assert.NotEqual(wheel, Find("Wheel").transform.localRotation);
	}

	[Fact]
	public void Effects_scale_their_particles_show_smoke_after_two_seconds_fall_and_go_in_time()
	{
		Play();
		var explosion = Object.Instantiate(Get<Bullet_Detector_Car>("Car_Hit_Box").explosion);
		var blood = Object.Instantiate(Get<Bullet_Detector_Player>("Hit_Box").blood_splat);
		Run("wait 0.1");
		Assert.True(blood.transform.position.y > 0);
		Run("wait 0.5");
		Assert.True(blood.transform.position.y < 0);
		Assert.Equal(2, explosion.GetComponent<ParticleEmitter>().maxSize);
		Assert.False(explosion.GetComponent<activateWithDelay>().activateThis.activeSelf);
		Run("wait 1.5");
		// The smoke object is off at 0.6 s and on at 2.1 s, bracketing its two-second delay; the
		// explosion is then gone by 3.1 s.
		Assert.True(explosion.GetComponent<activateWithDelay>().activateThis.activeSelf);
		Run("wait 1");
		// Uses the stub's == on purpose, which is true for a destroyed object; Assert.Null would
		// still see the live reference.
		Assert.True(explosion == null);
	}

	[Fact]
	public void The_raycast_tool_moves_its_marker_to_the_hit_and_spawns_the_selected_object()
	{
		Host.AddScene("Raycast", () =>
		{
			var view = new GameObject("View") { tag = "MainCamera" };
			view.AddComponent<Camera>();
			new GameObject("Wall").AddComponent<Collider>().transform.position = new Vector3(0, 0, 10);
			var tool = new GameObject("Raycast").AddComponent<Raycast>();
			tool.moveThis = new GameObject("Marker");
			tool.createThis = new[] { Host.Prefab(new GameObject("Cube")), Host.Prefab(new GameObject("Ball")) };
			tool.writeThis = new GameObject("Selected").AddComponent<GUIText>();
		});
		Host.Start(12);
		// 427, 240 is about the centre of the 854 by 480 default screen; the marker is expected at
		// z 9.5, half a unit short of the wall at z 10.
		Run("click 427 240");
		Assert.Equal(9.5f, Find("Marker").transform.position.z, 2);
		Assert.NotNull(Find("Cube(Clone)"));
		Run("key space");
		Assert.Equal("1", Get<GUIText>("Selected").text);
		Run("wait 0.1", "key UpArrow");
		Assert.Equal("0", Get<GUIText>("Selected").text);
		Run("wait 0.1", "key DownArrow", "click 427 240");
		Assert.NotNull(Find("Ball(Clone)"));
	}
}
