/*
 * At start, clones instTextura and assigns the copy as this object's material main texture.
 */
using UnityEngine;

public class NewInstantiateScript : MonoBehaviour {
	public Texture instTextura;
	private Texture atachedTexture;
	
	// Use this for initialization
	void Start() { 
		atachedTexture = (Texture)Instantiate(instTextura,transform.position,transform.rotation); 
		renderer.material.mainTexture = atachedTexture;
	} 
}
