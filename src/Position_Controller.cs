/*
 * After a 2 s delay, shows race position 1 or 2 by comparing the z positions of Player and
 * Challenger each frame and swapping the sprite to match.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Position_Controller : MonoBehaviour
{
	public GameObject player;

	public GameObject challenger;

	public Sprite position_01;

	public Sprite position_02;

	/// <summary>
	/// Static, so all instances share the last computed position.
	/// </summary>
	[NonSerialized]
	public static int position = 1;

	public bool started;

	public virtual IEnumerator Start()
	{
		started = false;
		yield return new WaitForSeconds(2);
		started = true;
	}

	public virtual void Update()
	{
		if (started)
		{
			// Looked up by name only while the field is empty, so references set in the inspector
			// are kept.
			if (player == null)
			{
				player = GameObject.Find("Player");
			}
			if (challenger == null)
			{
				challenger = GameObject.Find("Challenger");
			}
			// An equal z counts as first place; the two conditions are complementary, so exactly
			// one of them applies each frame.
			if (!(player.transform.position.z < challenger.transform.position.z))
			{
				position = 1;
			}
			if (!(player.transform.position.z >= challenger.transform.position.z))
			{
				position = 2;
			}
			if (position == 1)
			{
				GetComponent<Image>().sprite = position_01;
			}
			if (position == 2)
			{
				GetComponent<Image>().sprite = position_02;
			}
		}
	}
}
