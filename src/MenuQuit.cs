using UnityEngine;

public class MenuQuit : MonoBehaviour
{
	// Use this for initialization
	void Start() 
	{
		if (Main.Its_iOS) 
		{
			// On iOS the button is both hidden and made unclickable, so OnMouseDown never fires
			// there.
			this.renderer.enabled=false;
			this.collider.enabled=false;
		}
	}
	
	// Update is called once per frame
	void Update() {}
	
	void OnMouseDown()
	{
		Application.Quit();
	}
}
