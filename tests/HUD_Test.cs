/*
 * Checks the heads-up display during play: the race place image and the distance label as the
 * player moves. Also checks the progress-bar marker, which advances with the driven car and, set
 * near its end, brings a checkpoint about 200 units ahead.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HUD_Test : Game_Test
{
	[Fact]
	public void The_place_follows_the_challenger_and_the_distance_is_in_metres()
	{
		Play();
		// The distance starts at 200m. After the player moves to z 150 it reads 50m, so it counts
		// the 200 minus the progress made.
		Assert.Equal("200m", Label("Distance"));
		Run("wait 0.5");
		Assert.Equal(2, Position_Controller.position);
		Assert.Equal("2nd", Get<Image>("Position_Controller").sprite.name);
		Run("move 0 150", "wait 0.3");
		Assert.Equal(1, Position_Controller.position);
		Assert.Equal("1st", Get<Image>("Position_Controller").sprite.name);
		Assert.Equal("50m", Label("Distance"));
	}

	[Fact]
	public void The_marker_advances_with_the_player_and_sets_a_checkpoint_200_ahead()
	{
		Play();
		var marker = Find("Progress_Bar_Player").transform;
		Run("move -1.5 20", "tap Enter_Exit_Car Enter", "hold UpArrow", "wait 1");
		Assert.InRange(marker.localPosition.x, 0.3f, 0.5f);
		Assert.Equal(348, Find("Progress_Bar").transform.localPosition.y);
		// Setting the marker to 148.1 places it near the bar's end, which is where the next check
		// expects a spawned checkpoint.
		marker.localPosition = new Vector3(148.1f, 0, 0);
		Run("wait 0.2");
		var checkpoint = Find("CheckPoint(Clone)").transform.position.z;
		Assert.InRange(checkpoint - Find("Car_Driving").transform.position.z, 198, 200);
	}
}
