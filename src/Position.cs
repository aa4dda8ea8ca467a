/*
 * Writes Position_Controller.position once with an ordinal suffix. For example, 2 gives "2nd" and
 * 7 gives "7th", and any value of 1 or less gets "st".
 */
using UnityEngine;
using UnityEngine.UI;

public class Position : MonoBehaviour
{


	public void Start() 
	{
	if (Position_Controller.position <= 1) { GetComponent<Text>().text =  Position_Controller.position + "st"; }
	if (Position_Controller.position == 2) { GetComponent<Text>().text =  Position_Controller.position + "nd"; }
	if (Position_Controller.position == 3) { GetComponent<Text>().text =  Position_Controller.position + "rd"; }
	if (Position_Controller.position > 3) { GetComponent<Text>().text =  Position_Controller.position + "th"; }
	}
}
