/*
 * Clicking sets MainSkript.StavHry to 0 and restores normal time.
 */
using UnityEngine;

public class NewContinueScript : MonoBehaviour {
	
	
	void OnMouseDown()
	{ 
		MainSkript.StavHry=0;
		Time.timeScale=1; 
	} 
}
