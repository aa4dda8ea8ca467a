/*
 * Drives one shared enter/exit button: it shows while either door trigger reports the player
 * nearby, and its handlers set the car and motorbike flags together.
 */
using UnityEngine;

public class Enter_Exit_Car : MonoBehaviour {
	public GameObject button;
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
		if (Door.show_button_enter_car || Door_Moto.show_button_enter_car)	button.SetActive(true);
		else	button.SetActive(false);
	}
	
	public virtual void Enter () {
		Door.can_enter_car = true;
		Door_Moto.can_enter_car = true;
	}
	
	public virtual void Exit () {
		Door.can_enter_car = false;
		Door_Moto.can_enter_car = false;
	}
}
