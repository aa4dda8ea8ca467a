/*
 * Money pickup that spins 100 degrees per second about y. When the Player enters, it adds 100
 * money, plays a sound and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class Money_Trigger : MonoBehaviour
{

	public GameObject money_sound;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "Player")
		{
			Money_Controller.money += 100;
			Instantiate(money_sound);
			Destroy(gameObject);
		}
	}

	public virtual void Update()
	{
		Vector3 euler = transform.eulerAngles;
		euler.y = transform.eulerAngles.y + 100f * Time.deltaTime;
		transform.eulerAngles = euler;
	}

}
