/*
 * Rewards watching a video ad with 5000 money, up to three times per session. A button press asks
 * the "Ads" object to show a video and starts Reward, and the panel's parent is removed once the
 * shared counter reaches 4.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Ads_Video : MonoBehaviour
{

	/// <summary>
	/// Static, so it keeps its value across scene loads; presses at values 1, 2 and 3 are accepted,
	/// and the third raises it to 4.
	/// </summary>
	public static int can_show = 1;

	public virtual void Start()
	{
		if (can_show >= 4)
		{
			Destroy(gameObject.transform.parent.gameObject);
		}
	}

	public virtual void Button_Video()
	{
		if (can_show <= 3)
		{
			can_show++;
			GameObject.Find("Ads").SendMessage("Video_Show", SendMessageOptions.DontRequireReceiver);
			StartCoroutine(Reward());
		}
	}

	public virtual IEnumerator Reward()
	{
		// Pays 5000 after a fixed one-second wait; the panel goes only after the third payment.
		yield return new WaitForSeconds(1f);
		Money_Controller.money += 5000;
		GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
		if (can_show >= 4)
		{
			Destroy(gameObject.transform.parent.gameObject);
		}
	}

}
