/*
 * Scales a legacy particle emitter once at start: sizes and all velocity settings are multiplied
 * by particleScale, so a value of 2 doubles both particle size and speed. Later changes to the
 * field have no effect.
 */
using UnityEngine;

public class ParticleScale : MonoBehaviour {
	
	public float particleScale = 1;
	
	public virtual void Start () {
		// With the default of 1, nothing changes.
		GetComponent<ParticleEmitter>().minSize = GetComponent<ParticleEmitter>().minSize * particleScale;
		GetComponent<ParticleEmitter>().maxSize = GetComponent<ParticleEmitter>().maxSize * particleScale;
		GetComponent<ParticleEmitter>().worldVelocity = GetComponent<ParticleEmitter>().worldVelocity * particleScale;
		GetComponent<ParticleEmitter>().localVelocity  = GetComponent<ParticleEmitter>().localVelocity * particleScale;
		GetComponent<ParticleEmitter>().rndVelocity = GetComponent<ParticleEmitter>().rndVelocity * particleScale;
		GetComponent<ParticleEmitter>().angularVelocity = GetComponent<ParticleEmitter>().angularVelocity * particleScale;
		GetComponent<ParticleEmitter>().rndAngularVelocity = GetComponent<ParticleEmitter>().rndAngularVelocity * particleScale;
	}
	
	public virtual void Update () {
	
	}
}
