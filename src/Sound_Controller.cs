/*
 * Plays one of four music clips chosen by the shared sound value and saves that choice to
 * PlayerPrefs on every update.
 */
using System;
using UnityEngine;

[Serializable]
public class Sound_Controller : MonoBehaviour
{
	public AudioClip audio_01;

	public AudioClip audio_02;

	public AudioClip audio_03;

	public AudioClip audio_04;

	[NonSerialized]
	public static int sound = 1;

	public virtual void Start()
	{
		sound = PlayerPrefs.GetInt("sound");
		// A missing key reads as 0, which is mapped to track 1.
		if (sound == 0)
		{
			sound = 1;
		}
		Sound_Update();
	}

	public virtual void Sound_Update()
	{
		// With a sound value outside 1 to 4, the current clip is kept and restarted from the
		// beginning.
		GetComponent<AudioSource>().Stop();
		if (sound == 1)
		{
			GetComponent<AudioSource>().clip = audio_01;
		}
		if (sound == 2)
		{
			GetComponent<AudioSource>().clip = audio_02;
		}
		if (sound == 3)
		{
			GetComponent<AudioSource>().clip = audio_03;
		}
		if (sound == 4)
		{
			GetComponent<AudioSource>().clip = audio_04;
		}
		GetComponent<AudioSource>().Play();
		PlayerPrefs.SetInt("sound", sound);
	}
}
