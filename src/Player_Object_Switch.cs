/*
 * Shows the model of the character chosen in the shop. Start reads the saved choice into
 * Shop.player_object and hides every other model. Player_Object_Update, whose name matches the
 * message that Shop.Left and Shop.Right send, hides all eight models and then shows the matching
 * one.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Object_Switch : MonoBehaviour
{
	
	public GameObject player_01;
	public GameObject player_02;
	public GameObject player_03;
	public GameObject player_04;
	public GameObject player_05;
	public GameObject player_06;
	public GameObject player_07;
	public GameObject player_08;
	
	
	public void Start() 
	{
	Shop.player_object = PlayerPrefs.GetInt("player_object");
	// GetInt returns 0 for a key that was never saved, so a first launch selects character 1.
	if (Shop.player_object == 0) { Shop.player_object = 1; }
	
	// Start only hides the other models, so the chosen one must already be active in the scene.
	if (Shop.player_object != 1) { player_01.SetActive(false); }
	if (Shop.player_object != 2) { player_02.SetActive(false); }
	if (Shop.player_object != 3) { player_03.SetActive(false); }
	if (Shop.player_object != 4) { player_04.SetActive(false); }
	if (Shop.player_object != 5) { player_05.SetActive(false); }
	if (Shop.player_object != 6) { player_06.SetActive(false); }
	if (Shop.player_object != 7) { player_07.SetActive(false); }
	if (Shop.player_object != 8) { player_08.SetActive(false); }
	
	// On the scene with build index 11, the full refresh also switches the chosen model on.
	if (Application.loadedLevel == 11) { Player_Object_Update(); }
	
	}	
	
	
	/// <summary>
	/// Values outside 1 to 8 leave every model hidden.
	/// </summary>
	public void Player_Object_Update()
	{
	player_01.SetActive(false);
	player_02.SetActive(false);
	player_03.SetActive(false);
	player_04.SetActive(false);
	player_05.SetActive(false);
	player_06.SetActive(false);
	player_07.SetActive(false);
	player_08.SetActive(false);
	
	
	if (Shop.player_object == 1) { player_01.SetActive(true); }
	if (Shop.player_object == 2) { player_02.SetActive(true); }
	if (Shop.player_object == 3) { player_03.SetActive(true); }
	if (Shop.player_object == 4) { player_04.SetActive(true); }
	if (Shop.player_object == 5) { player_05.SetActive(true); }
	if (Shop.player_object == 6) { player_06.SetActive(true); }
	if (Shop.player_object == 7) { player_07.SetActive(true); }
	if (Shop.player_object == 8) { player_08.SetActive(true); }
	
	
	}
}
