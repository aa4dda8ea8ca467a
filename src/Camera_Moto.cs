using UnityEngine;

[System.Serializable]
public class Camera_Moto : MonoBehaviour
{

	/// <summary>
	/// Door_Moto sends this once the moto is driven, so the follow camera picks the moto up.
	/// </summary>
	public virtual void Find_Target()
	{
		GetComponent<SmoothFollow>().target = GameObject.Find("Moto_Driving").transform;
	}

}
