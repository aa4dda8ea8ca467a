/*
 * Best-score display. Start loads the saved record and waits 0.1 seconds so ScoreTable_Total.Start
 * has set total, then keeps and saves the larger of the two. Update shows the record every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ScoreTable_Record : MonoBehaviour
{
	public static int record;
	
	public System.Collections.IEnumerator Start() 
	{
	record = PlayerPrefs.GetInt("record");
	yield return new WaitForSeconds(0.1f);
	if (record < ScoreTable_Total.total) 
	{ 
	record = ScoreTable_Total.total;
	PlayerPrefs.SetInt("record", record);
	}
	}
	
	
	
	
	
	public void Update()
	{
     GetComponent<Text>().text = record.ToString("f0"); 
	
	}
}
