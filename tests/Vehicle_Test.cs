/*
 * Checks getting in and out of vehicles. Near the car an Enter button appears, and entering hides
 * the walking player, switches to the car camera and canvas, and points the follow camera at the
 * car. Exiting turns the car back into the parked one and leaves the player unparented, 1.5 to 3
 * units beside it. The motorbike works the same way with its own canvas and camera, and its rider
 * renders only while ridden.
 */
using UnityEngine;
using Xunit;

public class Vehicle_Test : Game_Test
{
	[Fact]
	public void Entering_the_car_hides_the_player_and_switches_camera_canvas_and_target_and_exiting_returns()
	{
		Play();
		Assert.Null(Find("Button_Enter_Exit"));
		Run("move -1.5 20");
		Assert.Equal("Enter", Label("Button_Enter_Exit"));
		Run("tap Enter_Exit_Car Enter");
		var car = Find("Car_Driving");
		Assert.Null(Find("Player_Human"));
		Assert.NotNull(Find("Camera_Car"));
		Assert.Null(Find("Camera_Human"));
		Assert.Equal("Exit", Label("Button_Enter_Exit"));
		Run("wait 0.1");
		// The follow camera's target is checked only after a short wait, since the check needs it
		// to already point at the car.
		Assert.Equal(car.transform, Get<SmoothFollow>("Camera_Car").target);
		Run("tap Enter_Exit_Car Exit");
		// The object found under the parked name after exiting is the same one that was driven, so
		// one car changes name rather than being replaced.
		Assert.Equal(car, Find("Car_Off"));
		var player = Find("Player_Human");
		Assert.Null(player.transform.parent);
		Assert.InRange(Vector3.Distance(player.transform.position, car.transform.position), 1.5f, 3);
		Assert.NotNull(Find("Canvas_Walking"));
		Assert.Null(Find("Camera_Car"));
	}

	[Fact]
	public void Riding_the_motorbike_shows_the_rider_and_the_moto_camera_follows_it()
	{
		Play();
		Run("move 5 10", "tap Enter_Exit_Car Enter");
		var moto = Find("Moto_Driving");
		Assert.NotNull(Find("Canvas_Moto"));
		Run("wait 0.1");
		Assert.Equal(moto.transform, Get<SmoothFollow>("Camera_Moto").target);
		Assert.True(Get<Renderer>("Moto_Rider").enabled);
		Run("tap Enter_Exit_Car Exit");
		Assert.Equal(moto, Find("Moto_Off"));
		Assert.NotNull(Find("Player_Human"));
		Assert.False(Get<Renderer>("Moto_Rider").enabled);
	}
}
