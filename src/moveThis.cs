/*
 * Moves the object at constant per-axis speeds in its local space, scaled by frame time.
 */
using UnityEngine;

public class moveThis : MonoBehaviour {

		public float translationSpeedX = 0;
		public float translationSpeedY = 1;
		public float translationSpeedZ = 0;
		
		public virtual void Update () {
			transform.Translate(new Vector3 (translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
		}
}
