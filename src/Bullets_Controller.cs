/*
 * Shows the player's remaining ammo, Weapon.bullets, in the attached UI Text every frame.
 */
using UnityEngine;

[System.Serializable]
public class Bullets_Controller : MonoBehaviour
{

	public virtual void Update()
	{
		GetComponent<UnityEngine.UI.Text>().text = Weapon.bullets.ToString("f0");
	}

}
