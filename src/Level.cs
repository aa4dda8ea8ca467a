/*
 * Shows Controller.level once, when the scene starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level : MonoBehaviour
{


	public void Start() 
	{
	GetComponent<Text>().text = "Level: " + Controller.level;
	}
}
