/*
 * Promo dialog: Download plays a click and opens a store page through Application.OpenURL, and
 * Close destroys the dialog.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_FullVersion : MonoBehaviour
{

	public virtual void Download()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Application.OpenURL("market://details?id=com.example.fullversion");
	}

	public virtual void Close()
	{
		Destroy(gameObject);
	}

}
