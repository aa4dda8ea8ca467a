/*
 * Picks one of the first three cameras at random when the scene starts, then after three seconds
 * turns them all off and shows the fourth camera.
 */
using UnityEngine;
using System.Collections;

public class Intro_Controller : MonoBehaviour {

	public GameObject camera_01;
	public GameObject camera_02;
	public GameObject camera_03;
	public GameObject camera_04;
	public int camera_random = 1;

	public IEnumerator Start () {		
		
		// The integer overload of Random.Range excludes its upper bound, so this gives 1, 2 or 3
		// and camera_04 is never picked here.
		camera_random = Random.Range (1,4);
		if (camera_random==1) {
			camera_01.SetActive(true);	
			camera_02.SetActive(false);
			camera_03.SetActive(false);
			camera_04.SetActive(false);
		}
		if (camera_random==2) {
			camera_01.SetActive(false);	
			camera_02.SetActive(true);
			camera_03.SetActive(false);
			camera_04.SetActive(false);
		}
		if (camera_random==3) {
			camera_01.SetActive(false);	
			camera_02.SetActive(false);
			camera_03.SetActive(true);
			camera_04.SetActive(false);
		}
		
		yield return new WaitForSeconds(3.0f);
		
		camera_01.SetActive(false);	
		camera_02.SetActive(false);
		camera_03.SetActive(false);
		camera_04.SetActive(true);

	}
}
