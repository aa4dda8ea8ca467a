/*
 * Shows Money_Controller.money every frame, without decimal places.
 */
using UnityEngine;
using UnityEngine.UI;

public class Money : MonoBehaviour
{
	public void Update()
	{
	GetComponent<Text>().text = Money_Controller.money.ToString("f0"); 
	
	}
}
