/*
 * Mouse-driven spawner: each frame a cursor object follows the point under the mouse, and holding
 * the left button spawns the selected prefab at most every 0.1 seconds. Space or the arrow keys
 * cycle the selection shown on screen.
 */
using UnityEngine;

public class Raycast : MonoBehaviour {

	public GameObject moveThis;
	public RaycastHit hit;
	
	public GameObject[] createThis;
	
	public float cooldown;
	public float changeCooldown;
	
	public int selected;
	public GUIText writeThis;
	
	private float rndNr;
	
	public virtual void Start(){
		writeThis.text = selected.ToString();
	}

	public virtual void Update () {
		// Both cooldowns count down to zero or slightly below, and any value at or below zero lets
		// the action run.
		if (cooldown > 0) cooldown = cooldown - Time.deltaTime;
		if (changeCooldown > 0) changeCooldown = changeCooldown - Time.deltaTime;
		
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			this.moveThis.transform.position = hit.point;
			
				
				if (Input.GetMouseButton(0) && cooldown <= 0) {
					Instantiate (createThis[selected], this.moveThis.transform.position, this.moveThis.transform.rotation);
					cooldown = 0.1f;
				}
		}
		
		if (Input.GetKeyDown ("space")  && changeCooldown <= 0) {
			selected++;
			// Wraps around: with three prefabs, index 2 goes to 0, and going down, 0 goes to 2.
			if (selected > createThis.Length-1) selected = 0;
			writeThis.text = selected.ToString();
			changeCooldown = 0.1f;
		}	
		
		if (Input.GetKeyDown (KeyCode.UpArrow) && changeCooldown <= 0) {
			selected++;
			if (selected > createThis.Length-1) selected = 0;
			writeThis.text = selected.ToString();
			changeCooldown = 0.1f;
		}	
		
		if (Input.GetKeyDown (KeyCode.DownArrow) && changeCooldown <= 0) {
			selected--;
			if (selected < 0) selected = createThis.Length-1;
			writeThis.text = selected.ToString();
			changeCooldown = 0.1f;
		}	
	}
}
