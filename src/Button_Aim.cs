/*
 * Toggles aiming from a UI button. It flips the static Weapon.aim flag and keeps three things in
 * step: the player's Animator Aim bool, the Aim_Start/Aim_End messages to the human model, and the
 * Walking_Aim/Walking messages to the camera manager. Update runs the same exit path when play
 * stops while aiming, so aim is not left on once the round ends.
 */
using UnityEngine;

[System.Serializable]
public class Button_Aim : MonoBehaviour
{

	public GameObject player;

	public virtual void Start()
	{
		// Found by name once; Aim and Update use it without checking it exists.
		player = GameObject.Find("Player_Object");
	}

	public virtual void Aim()
	{
		if (!Weapon.aim)
		{
			Weapon.aim = true;
			player.GetComponent<Animator>().SetBool("Aim", true);
			GameObject.Find("Player_Human").SendMessage("Aim_Start", SendMessageOptions.DontRequireReceiver);
			GameObject.Find("Cameras_Canvas_Manager").SendMessage("Walking_Aim", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Weapon.aim = false;
			player.GetComponent<Animator>().SetBool("Aim", false);
			GameObject.Find("Player_Human").SendMessage("Aim_End", SendMessageOptions.DontRequireReceiver);
			GameObject.Find("Cameras_Canvas_Manager").SendMessage("Walking", SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void Update()
	{
		if (!Controller.can_play && Weapon.aim)
		{
			Weapon.aim = false;
			player.GetComponent<Animator>().SetBool("Aim", false);
			GameObject.Find("Player_Human").SendMessage("Aim_End", SendMessageOptions.DontRequireReceiver);
			GameObject.Find("Cameras_Canvas_Manager").SendMessage("Walking", SendMessageOptions.DontRequireReceiver);
		}
	}

}
