/*
 * Shows this achievement badge when the achievement view opens and its Main.Achi entry is set;
 * while zhasni is set, it brightens, dims, then fades out.
 */
using UnityEngine;

public class NewAchi : MonoBehaviour {
	public int cislo;
	/// <summary>
	/// Last seen Main.ViewAchi, so visibility is only set when that value changes.
	/// </summary>
	private int zmenaAchiev;
	public bool zhasni;
	private float zhasnute=1.0f;
	private Color zalcolor;
	private Color maxcolor; 
	
	// Use this for initialization
	void Start() {
		this.renderer.enabled=false;
		zmenaAchiev=Main.ViewAchi;
		maxcolor.r=1.0f;
		maxcolor.g=1.0f;
		maxcolor.b=1.0f;
		maxcolor.a=1.0f;
	}
	
	// Update is called once per frame
	void Update()
	{
		if (zhasni)
		{
			if (zhasnute>0.1f){ zhasnute=zhasnute-(0.6f*Time.deltaTime);}
			
			if (zhasnute>=0.1f)
			{
				// Emission is 1-zhasnute above 0.5, rising from 0 to 0.5, then zhasnute itself,
				// falling to 0.1; at 0.6 per second this takes about 1.5 seconds.
				if (zhasnute>=0.5f)
				{
					maxcolor.r=1.0f-zhasnute;
					maxcolor.g=1.0f-zhasnute;
					maxcolor.b=1.0f-zhasnute;
				}
				else
				{
					maxcolor.r=zhasnute;
					maxcolor.g=zhasnute;
					maxcolor.b=zhasnute;
				}	
				this.renderer.material.SetColor("_Emission",maxcolor);
			}
			if (zhasnute<0.1f)
			{
				if (zhasnute>=0.05f){ zhasnute=zhasnute-(0.03f*Time.deltaTime);}
				// Below 0.05, alpha drops 0.8 per second.
				if (zhasnute<0.05f)
				{ 
					zhasnute=zhasnute-(0.8f*Time.deltaTime);
					Color col=this.renderer.material.color;
					col.a=col.a-(0.8f*Time.deltaTime);
					this.renderer.material.color=col;
				}
			}
		}
		
		if (zmenaAchiev!=Main.ViewAchi)
		{
			zmenaAchiev=Main.ViewAchi;
			if (Main.ViewAchi==1)
			{
				// cislo is 1-based: cislo 1 reads Main.Achi[0].
				this.renderer.enabled=Main.Achi[cislo-1];
			} 
			if (Main.ViewAchi==0)
			{
				this.renderer.enabled=false;
			}
		}//akozmena
	}//update
}//class
