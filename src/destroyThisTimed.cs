/*
 * Destroys its object destroyTime seconds after it starts, five by default.
 */
using UnityEngine;

public class destroyThisTimed : MonoBehaviour {

	public float destroyTime = 5f;

	public virtual void Start () {
		Destroy(this.gameObject, destroyTime);
	}
	
	public virtual void Update () {
	}
}
