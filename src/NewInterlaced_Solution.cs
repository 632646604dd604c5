using UnityEngine;
using System.Collections;

public class NewInterlaced_Solution : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// The renderer is switched on only after a 0.01 second wait, not in the first frame, and
		// nothing here hides it beforehand.
		StartCoroutine(WaitAndEnable(0.01f));
	}
	
	IEnumerator WaitAndEnable(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		renderer.enabled = true;
	}

	
	// Update is called once per frame
	void Update ()
	{}
}
