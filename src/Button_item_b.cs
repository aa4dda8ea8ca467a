/*
 * Records which of ten numbered buttons was picked as the item_b choice for the player object
 * currently selected in Shop. It then saves the choices of all eight player objects to PlayerPrefs
 * and plays a paint sound.
 */
using System;
using UnityEngine;

[Serializable]
public class Button_item_b : MonoBehaviour
{
	public int button;

	public Button_item_b()
	{
		// Stays 1 when the object's name is none of Button_01 to Button_10, so an unnamed button
		// acts as button 1.
		button = 1;
	}

	public virtual void Start()
	{
		if (transform.name == "Button_01")
		{
			button = 1;
		}
		if (transform.name == "Button_02")
		{
			button = 2;
		}
		if (transform.name == "Button_03")
		{
			button = 3;
		}
		if (transform.name == "Button_04")
		{
			button = 4;
		}
		if (transform.name == "Button_05")
		{
			button = 5;
		}
		if (transform.name == "Button_06")
		{
			button = 6;
		}
		if (transform.name == "Button_07")
		{
			button = 7;
		}
		if (transform.name == "Button_08")
		{
			button = 8;
		}
		if (transform.name == "Button_09")
		{
			button = 9;
		}
		if (transform.name == "Button_10")
		{
			button = 10;
		}
	}

	public virtual void Set()
	{
		// Only the slot matching Shop.player_object, 1 to 8, is changed; for any other value no
		// slot changes, but all eight are still saved.
		if (Shop.player_object == 1)
		{
			Shop.player_object_01_item_b = button;
		}
		if (Shop.player_object == 2)
		{
			Shop.player_object_02_item_b = button;
		}
		if (Shop.player_object == 3)
		{
			Shop.player_object_03_item_b = button;
		}
		if (Shop.player_object == 4)
		{
			Shop.player_object_04_item_b = button;
		}
		if (Shop.player_object == 5)
		{
			Shop.player_object_05_item_b = button;
		}
		if (Shop.player_object == 6)
		{
			Shop.player_object_06_item_b = button;
		}
		if (Shop.player_object == 7)
		{
			Shop.player_object_07_item_b = button;
		}
		if (Shop.player_object == 8)
		{
			Shop.player_object_08_item_b = button;
		}
		// Writing all eight keys each time keeps the stored choices equal to the current Shop
		// fields.
		PlayerPrefs.SetInt("player_object_01_item_b", Shop.player_object_01_item_b);
		PlayerPrefs.SetInt("player_object_02_item_b", Shop.player_object_02_item_b);
		PlayerPrefs.SetInt("player_object_03_item_b", Shop.player_object_03_item_b);
		PlayerPrefs.SetInt("player_object_04_item_b", Shop.player_object_04_item_b);
		PlayerPrefs.SetInt("player_object_05_item_b", Shop.player_object_05_item_b);
		PlayerPrefs.SetInt("player_object_06_item_b", Shop.player_object_06_item_b);
		PlayerPrefs.SetInt("player_object_07_item_b", Shop.player_object_07_item_b);
		PlayerPrefs.SetInt("player_object_08_item_b", Shop.player_object_08_item_b);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Paint", SendMessageOptions.DontRequireReceiver);
	}
}
