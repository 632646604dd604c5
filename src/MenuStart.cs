/*
 * On click, unless a Chartboost impression is showing, resets the score view, sets loading, plays
 * the start sound if music is on, then loads the level.
 */
using UnityEngine;
using System.Collections;

public class MenuStart : MonoBehaviour {
	private AudioSource audioStart;	
	
	// Use this for initialization
	void Start()
	{
		audioStart = GetComponents<AudioSource>()[0];
	}
	
	// Update is called once per frame
	void Update() {}
	
	
	IEnumerator pauza()
	{
		if (Main.SETTING_Music){audioStart.Play();}
		yield return new WaitForSeconds(0.8f);		
		// For example, Map_played 3 loads scene "level3".
		Application.LoadLevel("level"+Main.Map_played.ToString());
	}
	
	
	void OnMouseDown()
	{
		if( ChartboostSDK.Chartboost.isImpressionVisible() ) return;
		
		Main.ViewScore=0;
		Main.loading=true;			
		StartCoroutine(pauza());
	}
}
