/*
 * Moves an object along a local velocity that a constant force accelerates and dampening scales,
 * plus a world-space fall that speeds up under gravity. Start adds a random spread to the forces
 * and speeds.
 */
using UnityEngine;

public class moveThisAdvanced : MonoBehaviour {

		public float translationSpeedX = 0;
		public float translationSpeedY = 1;
		public float translationSpeedZ = 0;
		
		public float translationSpeedXRnd = 0;
		public float translationSpeedYRnd = 0;
		public float translationSpeedZRnd = 0;
		public float forceX = 0;
		public float forceY = 0;
		public float forceZ = 0;
		public float forceXRnd = 0;
		public float forceYRnd = 0;
		public float forceZRnd = 0;
		public float gravity = -10;
		public float dampening = 1f;
		private float dampeningTargetAtNextSecond;
		private float dampeningTime = 0;
		
		public float speedTreshold = 0.001f;
		
		private float gravityAdd;
		
	public virtual void Start () {
		// Random.value lies between 0 and 1, so each value shifts by up to half its spread either
		// way: a base of 2 with a spread of 4 ends between 0 and 4.
		forceX = forceX + (Random.value*forceXRnd) - (forceXRnd/2);
		forceY = forceY + (Random.value*forceYRnd) - (forceYRnd/2);
		forceZ = forceZ + (Random.value*forceZRnd) - (forceZRnd/2);
		translationSpeedX = translationSpeedX + (translationSpeedXRnd*Random.value) - (translationSpeedXRnd/2);
		translationSpeedY = translationSpeedY + (translationSpeedYRnd*Random.value) - (translationSpeedYRnd/2);
		translationSpeedZ = translationSpeedZ + (translationSpeedZRnd*Random.value) - (translationSpeedZRnd/2);
	}

		public virtual void Update () {
		
			if (Mathf.Abs(translationSpeedX) < speedTreshold) translationSpeedX = 0;
			if (Mathf.Abs(translationSpeedY) < speedTreshold) translationSpeedY = 0;
			if (Mathf.Abs(translationSpeedZ) < speedTreshold) translationSpeedZ = 0;
			translationSpeedX = translationSpeedX + (Time.deltaTime*forceX);
			translationSpeedY = translationSpeedY + (Time.deltaTime*forceY);
			translationSpeedZ = translationSpeedZ + (Time.deltaTime*forceZ);
			dampeningTime = dampeningTime+Time.deltaTime;
			dampeningTargetAtNextSecond = translationSpeedX*dampening;
			// The Lerp weight dampeningTime grows each frame and Lerp clamps it at 1. After one
			// second, each speed is therefore multiplied by dampening every frame; with 0.9 it
			// shrinks by 10 percent per frame.
			translationSpeedX = Mathf.Lerp(translationSpeedX, dampeningTargetAtNextSecond, dampeningTime);
			dampeningTargetAtNextSecond = translationSpeedY*dampening;
			translationSpeedY = Mathf.Lerp(translationSpeedY, dampeningTargetAtNextSecond, dampeningTime);
			dampeningTargetAtNextSecond = translationSpeedZ*dampening;
			translationSpeedZ = Mathf.Lerp(translationSpeedZ, dampeningTargetAtNextSecond, dampeningTime);
			transform.Translate(new Vector3 (translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
			// gravityAdd is a falling speed that gains gravity each second: at -10, after two
			// seconds it moves 20 units per second downward in world space.
			gravityAdd = gravityAdd + gravity*Time.deltaTime;
			
			transform.Translate(new Vector3 (0, gravityAdd, 0) * Time.deltaTime, Space.World);
		
		}
}
