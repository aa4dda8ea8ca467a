/*
 * On start, marks the shop object numbered by cc as owned, both in Shop and in saved preferences;
 * a cc of 1, or above 6, changes nothing.
 */
using UnityEngine;

public class item : MonoBehaviour {

	public int cc = 1;
	
	public virtual void Start () {
	 	
		if (cc == 2) {
			Shop.player_object_02 = 1;
			PlayerPrefs.SetInt("player_object_02",Shop.player_object_02);
		}
		if (cc == 3) {
			Shop.player_object_03 = 1;
			PlayerPrefs.SetInt("player_object_03",Shop.player_object_03);
		}
		if (cc == 4) {
			Shop.player_object_04 = 1;
			PlayerPrefs.SetInt("player_object_04",Shop.player_object_04);
		}
		if (cc == 5) {
			Shop.player_object_05 = 1;
			PlayerPrefs.SetInt("player_object_05",Shop.player_object_05);
		}
		if (cc == 6) {
			Shop.player_object_06 = 1;
			PlayerPrefs.SetInt("player_object_06",Shop.player_object_06);
		}
	}
}
