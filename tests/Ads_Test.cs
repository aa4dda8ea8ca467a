/*
 * Checks the rewarded video and the interstitials from the main menu: each test boots, waits on
 * the menu, taps buttons through Run and then reads the money, the printed log and which objects
 * can be found.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Ads_Test : Game_Test
{
	[Fact]
	public void The_video_pays_5000_three_times_then_the_panel_goes()
	{
		Host.Start();
		Run("wait 2.5");
		for (int i = 0; i < 3; i++) Run("tap Ads_Video Button_Video", "wait 1");
		// The 300000 starting money plus three payouts of 5000 gives 315000.
		Assert.Equal(315000, Money_Controller.money);
		Assert.Equal(3, Host.Printed.Count(l => l == "Ads: Video_Show"));
		Assert.Null(Find("Ads_Video_Panel"));
		Run("tap Ads_Video Button_Video", "wait 1");
		Assert.Equal(315000, Money_Controller.money);
		Run("tap Canvas_MainMenu Shop", "tap Shop Close", "wait 0.1");
		Assert.Null(Find("Ads_Video_Panel"));
	}

	[Fact]
	public void Interstitials_load_and_show()
	{
		Host.Start();
		Run("wait 2.5");
		Assert.Contains("Chartboost: shows an interstitial", Host.Printed);
		Run("wait 4", "tap Canvas_MainMenu Shop", "tap Shop Close", "wait 0.3");
		Assert.Equal(2, Host.Printed.Count(l => l == "Chartboost: shows an interstitial"));
	}
}
