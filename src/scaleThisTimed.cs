/*
 * Exposes scale and timing fields; its Update performs no work.
 */
using UnityEngine;

[System.Serializable]
public class scaleThisTimed : MonoBehaviour
{

	public float scale;
	public float delayBeforeBegin;
	public float scaleUpTime;
	public float remainScaled;
	public float scaleDownTime;

	public virtual void Update()
	{
	}

}
