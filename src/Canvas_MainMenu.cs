/*
 * Main menu buttons. Start blocks play through the shared Controller.can_play flag. Play lifts
 * that flag, shows the gameplay canvas, tells the camera manager to start walking, and removes
 * both the menu and the object named "Level". The other buttons play a click before opening the
 * shop scene or a store search, and Escape quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Canvas_MainMenu : MonoBehaviour
{
	public GameObject countdown;
	public GameObject position;
	public GameObject canvas_gameplay;

		
		
	public void Start() 
	{
	
	Controller.can_play = false;
	
	}
	
	
	
		public void Update()
	{
		
	if (Input.GetKeyDown(KeyCode.Escape)) { Application.Quit(); }
	
	}
	
	
	public void Play()
	{
	Controller.can_play = true;
	canvas_gameplay.SetActive(true);
	// This needs an object with this exact name, because Find returns null otherwise and the
	// SendMessage call throws.
	GameObject.Find("Cameras_Canvas_Manager").SendMessage("Walking", SendMessageOptions.DontRequireReceiver);
	Destroy(GameObject.Find("Level"));
	Destroy(gameObject); 
	}
	
	
	public void Shop()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	SceneManager.LoadScene("Shop");
	}
	
	
	
	public void MoreGames()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	Application.OpenURL("market://search?q=Example Studio");
	}
	
	
	
	public void Ranking()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}
}
