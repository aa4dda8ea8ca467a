/*
 * Kept across scenes, it loads an interstitial, shows it three seconds later, then loads the next
 * one so a later show has an ad ready.
 */
using UnityEngine;
using System.Collections;

public class ChartBoost_Load : MonoBehaviour {
	
	public virtual IEnumerator Start() {
		
		DontDestroyOnLoad(transform.gameObject);
		
		yield return new WaitForSeconds(0.1f);
		ChartboostAd.Instance().LoadInterstitialAd(true);
		
		yield return new WaitForSeconds(3);
		ChartboostAd.Instance().ShowInterstitialAd(null);
		
		yield return new WaitForSeconds(1f);
		ChartboostAd.Instance().LoadInterstitialAd(true);
		
	}
}
