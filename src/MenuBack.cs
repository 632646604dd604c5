/*
 * Clicking this object clears phpScore.mamData, hides the ButtonBack renderer and shows the New,
 * Score and Quit button renderers again.
 */
using UnityEngine;

public class MenuBack : MonoBehaviour
{
	// Use this for initialization
	void Start() {}
	
	// Update is called once per frame
	void Update() {}
	
	void OnMouseDown(){
		phpScore.mamData=false;
		
		// GameObject.Find only finds active objects by name.
		GameObject tlacidlo         = GameObject.Find("ButtonBack");
		GameObject tlacidloNew      = GameObject.Find("ButtonNew");
		GameObject tlacidloScore    = GameObject.Find("ButtonScore");
		GameObject tlacidloQuit     = GameObject.Find("ButtonQuit");
		tlacidlo.renderer.enabled   = false;
		tlacidloNew.renderer.enabled= true;
		tlacidloScore.renderer.enabled= true;
		tlacidloQuit.renderer.enabled= true;
	}
}
