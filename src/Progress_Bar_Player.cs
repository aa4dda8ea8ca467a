/*
 * Moves a progress marker to the right in step with the player's forward speed, scaled by a length
 * that grows with the level. Once the marker passes x 148, it spawns a single checkpoint 200 units
 * ahead of the player. Updates run every 0.1 s in a coroutine, started after a short wait so the
 * Player object can be found.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Progress_Bar_Player : MonoBehaviour
{
	public GameObject player;

	public float variation;

	public bool created;

	public GameObject checkpoint;

	public float speed;

	public float level_length;

	public virtual IEnumerator Start()
	{
		created = false;
		// A level of 0 is treated as level 1.
		if (Controller.level == 0)
		{
			Controller.level = 1;
		}
		// Level 3 gives a variation of 120 and a level_length of 300, so a z speed of 30 moves the
		// marker 0.1 units per tick.
		variation = Controller.level * 40;
		level_length = 180 + variation;
		created = false;
		speed = 0;
		yield return new WaitForSeconds(0.2f);
		player = GameObject.Find("Player");
		StartCoroutine(Progress_Bar());
	}

	public virtual IEnumerator Progress_Bar()
	{
		for (; ; )
		{
			yield return new WaitForSeconds(0.1f);
			speed = player.GetComponent<CharacterController>().velocity.z;
			if (Controller.can_play)
			{
				// Movement stops once x reaches 156; a negative z speed moves the marker back to
				// the left.
				if (!(GetComponent<RectTransform>().localPosition.x >= 156))
				{
					Vector3 vector = GetComponent<RectTransform>().localPosition;
					vector.x = GetComponent<RectTransform>().localPosition.x + speed / level_length;
					GetComponent<RectTransform>().localPosition = vector;
				}
			}
			// The created flag limits the checkpoint to one spawn; this check runs even while play
			// is blocked.
			if (!(GetComponent<RectTransform>().localPosition.x <= 148) && !created)
			{
				created = true;
				GameObject checkpoint_obj = Instantiate(checkpoint);
				Vector3 position = checkpoint_obj.transform.position;
				position.z = player.transform.position.z + 200;
				checkpoint_obj.transform.position = position;
			}
		}
	}
}
