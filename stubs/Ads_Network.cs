// Stand-in for the ad network's scene object (on the objects named Ads and HeyZap): it answers
// the messages that src/ sends by printing them, keeps itself across scene loads, pays nothing
// and never reports a purchase.
using UnityEngine;

public class Ads_Network : MonoBehaviour
{
	public virtual void Start() => DontDestroyOnLoad(gameObject);
	public virtual void Show() => Host.Log(name + ": Show");
	public virtual void Video_Show() => Host.Log(name + ": Video_Show");
	public virtual void Banner_Show() => Host.Log(name + ": Banner_Show");
	public virtual void Banner_Hide() => Host.Log(name + ": Banner_Hide");
}
