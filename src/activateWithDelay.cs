/*
 * Counts elapsed time and, once it passes delay, activates the target with all its children.
 */
using UnityEngine;

public class activateWithDelay : MonoBehaviour {

	public GameObject activateThis;
	public float delay = 2f;
	private float delayTime;
	
	public virtual void Update () {
	
		delayTime += Time.deltaTime;
		
		if (delayTime > delay) activateThis.SetActiveRecursively(true);
			
	}
}
