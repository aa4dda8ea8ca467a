/*
 * Checks that a money pickup adds 100 to the starting 300000 only once, even when the spot is
 * revisited. Both money labels show the total, the walking one with a dollar sign.
 */
using Xunit;

public class Money_Test : Game_Test
{
	[Fact]
	public void A_pickup_pays_100_once_and_the_labels_follow()
	{
		Play();
		Run("move -5 5");
		Assert.Equal(300100, Money_Controller.money);
		Assert.NotNull(Find("Money_Sound(Clone)"));
		Run("move 0 0", "move -5 5");
		Assert.Equal(300100, Money_Controller.money);
		Assert.Equal("300100", Label("Money"));
		Assert.Equal("$300100", Label("Money_Walking"));
	}
}
