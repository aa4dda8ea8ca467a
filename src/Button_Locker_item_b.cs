/*
 * Sells eight locker slots at a fixed price of 5000 and keeps which ones were bought in
 * PlayerPrefs, under the keys locker_item_b_01 to locker_item_b_08. A locker object is matched to
 * its slot by its transform name, locker_01 to locker_08. Start reloads all eight flags and
 * destroys the object if its slot is already bought, so bought lockers do not come back after a
 * restart. Unlock takes the money, sets and saves the flags and the balance, then removes the
 * locker. Without enough money it plays a failure sound and messages the Shop object instead.
 */
using System;
using UnityEngine;

[Serializable]
public class Button_Locker_item_b : MonoBehaviour
{
	/// <summary>
	/// Purchase flags shared by every locker instance: 0 means not bought, because PlayerPrefs
	/// returns 0 for a missing key, and 1 means bought.
	/// </summary>
	[NonSerialized]
	public static int locker_item_b_01;

	[NonSerialized]
	public static int locker_item_b_02;

	[NonSerialized]
	public static int locker_item_b_03;

	[NonSerialized]
	public static int locker_item_b_04;

	[NonSerialized]
	public static int locker_item_b_05;

	[NonSerialized]
	public static int locker_item_b_06;

	[NonSerialized]
	public static int locker_item_b_07;

	[NonSerialized]
	public static int locker_item_b_08;

	private float price;

	public Button_Locker_item_b()
	{
		// Cost of every locker slot; Unlock compares the int balance against this float.
		price = 5000;
	}

	public virtual void Start()
	{
		locker_item_b_01 = PlayerPrefs.GetInt("locker_item_b_01");
		locker_item_b_02 = PlayerPrefs.GetInt("locker_item_b_02");
		locker_item_b_03 = PlayerPrefs.GetInt("locker_item_b_03");
		locker_item_b_04 = PlayerPrefs.GetInt("locker_item_b_04");
		locker_item_b_05 = PlayerPrefs.GetInt("locker_item_b_05");
		locker_item_b_06 = PlayerPrefs.GetInt("locker_item_b_06");
		locker_item_b_07 = PlayerPrefs.GetInt("locker_item_b_07");
		locker_item_b_08 = PlayerPrefs.GetInt("locker_item_b_08");
		// A name outside locker_01 to locker_08 matches no branch, so such an object is never
		// destroyed here, and Unlock still charges for it but sets no flag.
		if (transform.name == "locker_01" && locker_item_b_01 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_02" && locker_item_b_02 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_03" && locker_item_b_03 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_04" && locker_item_b_04 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_05" && locker_item_b_05 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_06" && locker_item_b_06 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_07" && locker_item_b_07 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_08" && locker_item_b_08 == 1)
		{
			Destroy(gameObject);
		}
	}

	public virtual void Unlock()
	{
		// Buying is allowed when the balance equals the price: with money 5000 the purchase goes
		// through and leaves 0.
		if (!(Money_Controller.money < price))
		{
			Money_Controller.money = (int)(Money_Controller.money - price);
			// The new balance is saved straight away, together with the flags below, so the
			// purchase and the payment are both kept on the next launch.
			PlayerPrefs.SetInt("money", Money_Controller.money);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			if (transform.name == "locker_01")
			{
				locker_item_b_01 = 1;
			}
			if (transform.name == "locker_02")
			{
				locker_item_b_02 = 1;
			}
			if (transform.name == "locker_03")
			{
				locker_item_b_03 = 1;
			}
			if (transform.name == "locker_04")
			{
				locker_item_b_04 = 1;
			}
			if (transform.name == "locker_05")
			{
				locker_item_b_05 = 1;
			}
			if (transform.name == "locker_06")
			{
				locker_item_b_06 = 1;
			}
			if (transform.name == "locker_07")
			{
				locker_item_b_07 = 1;
			}
			if (transform.name == "locker_08")
			{
				locker_item_b_08 = 1;
			}
			// All eight flags are written, not just the one that changed; the others keep whatever
			// Start loaded or an earlier Unlock set.
			PlayerPrefs.SetInt("locker_item_b_01", locker_item_b_01);
			PlayerPrefs.SetInt("locker_item_b_02", locker_item_b_02);
			PlayerPrefs.SetInt("locker_item_b_03", locker_item_b_03);
			PlayerPrefs.SetInt("locker_item_b_04", locker_item_b_04);
			PlayerPrefs.SetInt("locker_item_b_05", locker_item_b_05);
			PlayerPrefs.SetInt("locker_item_b_06", locker_item_b_06);
			PlayerPrefs.SetInt("locker_item_b_07", locker_item_b_07);
			PlayerPrefs.SetInt("locker_item_b_08", locker_item_b_08);
			Destroy(gameObject);
			return;
		}
		// With too little money nothing is deducted, saved or destroyed.
		GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Shop").SendMessage("Shop", SendMessageOptions.DontRequireReceiver);
	}
}
