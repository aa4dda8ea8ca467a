/*
 * Starts a coroutine that loops forever, waking every 0.2 seconds and doing nothing else.
 */
using UnityEngine;
using System.Collections;

public class Track_Manager : MonoBehaviour {
	
	public GameObject track;

	public void Start () {	
		
		StartCoroutine (Check_Track ());	

	}
	
	public IEnumerator Check_Track () {
		while (true) {
		yield return new WaitForSeconds(0.2f);	
		}
	}
}
