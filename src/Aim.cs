/*
 * Shows the aim reticle only while the static Weapon.aim flag is set, checked every frame.
 */
using UnityEngine;

[System.Serializable]
public class Aim : MonoBehaviour
{

	public GameObject aim;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Weapon.aim)
		{
			aim.SetActive(true);
		}
		else
		{
			aim.SetActive(false);
		}
	}

}
