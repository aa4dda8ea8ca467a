/*
 * Displays the shared money balance with a dollar sign every frame. The static starting value of
 * 300000 holds until shop code changes it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Money_Controller : MonoBehaviour
{
	[NonSerialized]
	public static int money = 300000;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		GetComponent<Text>().text = "$" + money.ToString();
	}
}
