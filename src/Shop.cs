/*
 * Character shop. Awake restores the selection and the owned flags from PlayerPrefs, and Left and
 * Right step through characters and ask the preview to refresh. Every frame, Update recomputes
 * whether the current character is locked, shows its price and toggles the buy and arrow buttons.
 * Buy spends Money_Controller.money when fullversion is set, and Close (also reached by Escape)
 * returns to the level scene for Controller.level. The static player_object holds the selection
 * and is also read by Player_Object_Switch and Statistic.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Shop : MonoBehaviour
{
	
	/// <summary>
	/// This is the upper bound for Right and for showing the right arrow, so with 5 the arrows
	/// never reach characters 6 to 8.
	/// </summary>
	public int player_object_qty = 5;
	/// <summary>
	/// Ownership flags are 1 once bought. Awake loads them, and a missing key reads as 0, which
	/// means locked.
	/// </summary>
	public static int player_object_02;
	public static int player_object_03;
	public static int player_object_04;
	public static int player_object_05;
	public static int player_object_06;
	public static int player_object_07;
	public static int player_object_08;
	
	
	/// <summary>
	/// Buy compares these prices with Money_Controller.money and Update displays them. Buy has no
	/// branch for character 1.
	/// </summary>
	public int player_object_01_price = 40000;
	public int player_object_02_price = 60000;
	public int player_object_03_price = 75000;
	public int player_object_04_price = 90000;
	public int player_object_05_price = 120000;
	public int player_object_06_price = 160000;
	public int player_object_07_price = 180000;
	public int player_object_08_price = 200000;
	
	/// <summary>
	/// Shop never reads or writes these flags; Button_item_b sets and saves the item_b ones, and the
	/// item_c ones are not used.
	/// </summary>
	public static int player_object_02_item_b;
	public static int player_object_03_item_b;
	public static int player_object_04_item_b;
	public static int player_object_05_item_b;
	public static int player_object_06_item_b;
	public static int player_object_07_item_b;
	public static int player_object_08_item_b;
	
	
	public static int player_object_02_item_c;
	public static int player_object_03_item_c;
	public static int player_object_04_item_c;
	public static int player_object_05_item_c;
	public static int player_object_06_item_c;
	public static int player_object_07_item_c;
	public static int player_object_08_item_c;
	
	public GameObject button_next;
	public GameObject button_buy;
	public GameObject price;
	public GameObject canvas_item_b;
	public GameObject canvas_item_c;
	public GameObject button_right;
	public GameObject button_left;
	public bool locked;
	
	
	/// <summary>
	/// The current selection, saved under "player_object". Awake and Close set it, and Left and
	/// Right move it.
	/// </summary>
	public static  int player_object = 1;
	/// <summary>
	/// Character 1 starts as owned, so it shows unlocked without a purchase.
	/// </summary>
	public static int player_object_01 = 1;
	public static int player_object_01_item_b = 1;
	public static int player_object_01_item_c = 1;
	

	
	public GameObject canvas_fullversion;
	

	
	/// <summary>
	/// When false, Buy opens canvas_fullversion instead of spending money.
	/// </summary>
	public static  bool fullversion = true;
	

	/// <summary>
	/// Awake runs before Start. The Find calls replace any inspector references, so objects with
	/// exactly these names must exist or Update throws when it uses them.
	/// </summary>
	public void Awake()
	{
	GameObject.Find("Ads").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);
	
	price = GameObject.Find("Price");
	button_right = GameObject.Find("button_right");
	button_left = GameObject.Find("button_left");
	canvas_item_b = GameObject.Find("Canvas_item_b");
	canvas_item_c = GameObject.Find("Canvas_item_c");
	
	// A stored 0 (key never saved) is mapped to character 1.
	player_object = PlayerPrefs.GetInt("player_object");
	if (player_object == 0) { player_object = 1; }
	
	
	player_object_02 = PlayerPrefs.GetInt("player_object_02");
	player_object_03 = PlayerPrefs.GetInt("player_object_03");
	player_object_04 = PlayerPrefs.GetInt("player_object_04");
	player_object_05 = PlayerPrefs.GetInt("player_object_05");
	player_object_06 = PlayerPrefs.GetInt("player_object_06");
	player_object_07 = PlayerPrefs.GetInt("player_object_07");
	player_object_08 = PlayerPrefs.GetInt("player_object_08");
	}	
	
	
	
	public IEnumerator Start() 
	{
	// After a 0.4 second wait this asks Ads to show; Awake hid the banner first.
	yield return new WaitForSeconds(0.4f);
	GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
	}
	
	
	
	
	
	
	
	public void Close()
	{
	// Leaving on a locked character falls back to character 1, saved so the level shows it too.
	if (locked == true) { player_object = 1; PlayerPrefs.SetInt("player_object", player_object); }
	
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
	
	
	// Scene names run from Level_01 to Level_10. A level outside 1 to 10 loads nothing and the
	// shop stays open.
	if (Controller.level == 1)  { SceneManager.LoadScene("Level_01"); }
	if (Controller.level == 2)  { SceneManager.LoadScene("Level_02"); }
	if (Controller.level == 3)  { SceneManager.LoadScene("Level_03"); }
	if (Controller.level == 4)  { SceneManager.LoadScene("Level_04"); }
	if (Controller.level == 5)  { SceneManager.LoadScene("Level_05"); }
	if (Controller.level == 6)  { SceneManager.LoadScene("Level_06"); }
	if (Controller.level == 7)  { SceneManager.LoadScene("Level_07"); }
	if (Controller.level == 8)  { SceneManager.LoadScene("Level_08"); }
	if (Controller.level == 9)  { SceneManager.LoadScene("Level_09"); }
	if (Controller.level == 10) { SceneManager.LoadScene("Level_10"); }
	
	}
	
	

	
	
	/// <summary>
	/// Only one branch can match, because player_object holds one value, and a match needs money at
	/// or above the price. Example: with 70000 money, character 3 at 75000 buys nothing, while
	/// character 2 at 60000 leaves 10000 and marks it owned.
	/// </summary>
	public void Buy()
	{
	
	if (fullversion == true)
	{

	if(player_object == 2 && Money_Controller.money >= player_object_02_price ) 
	{ 
	Money_Controller.money -= player_object_02_price;
	player_object_02 = 1;
	PlayerPrefs.SetInt("player_object_02", 1);
	GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
	}
	
	if(player_object == 3 && Money_Controller.money >= player_object_03_price ) 
	{ 
	Money_Controller.money -= player_object_03_price;
	player_object_03 = 1;
	PlayerPrefs.SetInt("player_object_03", 1);
	GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
	}
	
	if(player_object == 4 && Money_Controller.money >= player_object_04_price ) 
	{ 
	Money_Controller.money -= player_object_04_price;
	player_object_04 = 1;
	PlayerPrefs.SetInt("player_object_04", 1);
	GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
	}
	
	if(player_object == 5 && Money_Controller.money >= player_object_05_price ) 
	{ 
	Money_Controller.money -= player_object_05_price;
	player_object_05 = 1;
	PlayerPrefs.SetInt("player_object_05", 1);
	GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
	}
	
	if(player_object == 6 && Money_Controller.money >= player_object_06_price ) 
	{ 
	Money_Controller.money -= player_object_06_price;
	player_object_06 = 1;
	PlayerPrefs.SetInt("player_object_06", 1);
	GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
	}
	
	if(player_object == 7 && Money_Controller.money >= player_object_07_price ) 
	{ 
	Money_Controller.money -= player_object_07_price;
	player_object_07 = 1;
	PlayerPrefs.SetInt("player_object_07", 1);
	GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
	}
	
	if(player_object == 8 && Money_Controller.money >= player_object_08_price ) 
	{ 
	Money_Controller.money -= player_object_08_price;
	player_object_08 = 1;
	PlayerPrefs.SetInt("player_object_08", 1);
	GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
	}

	// The balance is saved on every press, whether or not a purchase happened.
	PlayerPrefs.SetInt("money", Money_Controller.money);

	}
	
	else
	{
	// Spawns the full-version prompt from the canvas_fullversion prefab.
	Instantiate (canvas_fullversion);

	}
	
	
	
	
	}
	
	
	
	
	
	public void Right()
	{
	// Stops at player_object_qty, and the selection is saved even when unchanged.
	if (player_object < player_object_qty) { player_object++; }
	PlayerPrefs.SetInt("player_object", player_object);
	// Player_Object_Switch has a method of this name that swaps the visible model.
	// DontRequireReceiver ignores a missing method, but Find returns null if no object has this
	// name.
	GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}
	
	
	
	
	public void Left()
	{
	// Stops at character 1.
	if (player_object > 1) { player_object--; }
	PlayerPrefs.SetInt("player_object", player_object);
	GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	
	}

	
	
	
	
	
	
	
	
	
	
	
	public void Update()
	{
	
	// Update covers characters 1 to 6. An owned character clears locked, while an unowned one sets
	// it and writes its price. For any other value, locked keeps its previous state.
	if (player_object == 1 && player_object_01 == 1)  { locked = false; }
	if (player_object == 1 && player_object_01 == 0)  { locked = true;  }
	if (player_object == 1 && player_object_01 == 0)  { price.GetComponent<Text>().text = player_object_01_price.ToString("f0"); }
	
	if (player_object == 2 && player_object_02 == 1)  { locked = false; }
	if (player_object == 2 && player_object_02 == 0)  { locked = true;  }
	if (player_object == 2 && player_object_02 == 0)  { price.GetComponent<Text>().text = player_object_02_price.ToString("f0"); }
	
	if (player_object == 3 && player_object_03 == 1)  { locked = false; }
	if (player_object == 3 && player_object_03 == 0)  { locked = true;  }
	if (player_object == 3 && player_object_03 == 0)  { price.GetComponent<Text>().text = player_object_03_price.ToString("f0"); }
	
	if (player_object == 4 && player_object_04 == 1)  { locked = false; }
	if (player_object == 4 && player_object_04 == 0)  { locked = true;  }
	if (player_object == 4 && player_object_04 == 0)  { price.GetComponent<Text>().text = player_object_04_price.ToString("f0"); }
	
	if (player_object == 5 && player_object_05 == 1)  { locked = false; }
	if (player_object == 5 && player_object_05 == 0)  { locked = true;  }
	if (player_object == 5 && player_object_05 == 0)  { price.GetComponent<Text>().text = player_object_05_price.ToString("f0"); }
	
	if (player_object == 6 && player_object_06 == 1)  { locked = false; }
	if (player_object == 6 && player_object_06 == 0)  { locked = true;  }
	if (player_object == 6 && player_object_06 == 0)  { price.GetComponent<Text>().text = player_object_06_price.ToString("f0"); }



	// The right arrow hides at the upper bound and the left at character 1, matching the limits in
	// Right and Left.
	if (player_object < player_object_qty) { button_right.SetActive(true); }
	if (player_object >= player_object_qty) { button_right.SetActive(false); }
	
	if (player_object > 1) { button_left.SetActive(true); }
	if (player_object <= 1) { button_left.SetActive(false); }

	

	
	
	// The buy button appears only for a locked character.
	if (locked == false) { button_buy.SetActive(false); }
	if (locked == true) { button_buy.SetActive(true); }
	
	// Escape acts as Close, which also resets a locked selection to character 1.
	if (Input.GetKeyDown(KeyCode.Escape)) { Close(); }
	
	}
}
