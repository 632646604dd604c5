/*
 * A floating text label that stays inert until init is true, so a spawner must set position,
 * velocity, Text and Timeout before setting init. Once active, Update moves it with a velocity
 * that grows 10% every 0.05 s and destroys its object when Timeout runs out. OnGUI draws Text as
 * stacked labels: a faded drop shadow, black and white outline rings, then a fill colour picked by
 * UseTyp.
 */
using UnityEngine;
using ChartboostSDK;
public class scoreUp : MonoBehaviour
{
	public GUISkin customSkin1;
	public float X, Y;
	public float DX, DY;
	/// <summary>
	/// 1 to 4 pick orange, yellow, green or amber fill; any other value keeps the skin's label
	/// colour.
	/// </summary>
	public int UseTyp = 1;
	public string Text = string.Empty;
	public float Timeout;
	public bool init;
	private float accelerate;
	/// <summary>
	/// Static, so changing the reference size affects every instance.
	/// </summary>
	public static float originalWidth = 1024f;
	public static float originalHeight = 600f;
	private float animTime;
	private int animSkin;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!init){
			return;
		}			
		
		X+=DX*Time.deltaTime;
		Y+=DY*Time.deltaTime;
		
		accelerate+=Time.deltaTime;
		// The loop catches up on long frames: a 0.12 s frame applies two steps (velocity x1.21)
		// and carries 0.02 s; over a second the velocity grows about 6.7 times.
		while(accelerate>=0.05f){
			accelerate-=0.05f;
			DX=DX*1.1f;
			DY=DY*1.1f;
		}

		Timeout-=Time.deltaTime;
		if(Timeout<=0){
			// Destroy takes effect after the frame, so the rest of Update still runs.
			Destroy(gameObject);
		}
		
		animTime+=Time.deltaTime;
			
		while(animTime>=0.05f){
			animTime=animTime-0.05f;
			if(animSkin==0){
				animSkin=1;
			}else{
				animSkin=0;
			}
		}
	}
	
	
	void OnGUI()
	{
		if(!init){
			return;
		}

		// Scale follows height against a 600-pixel reference.
		Vector3 scale = new Vector3(Screen.height / originalHeight, Screen.height / originalHeight, 1);
		float CPScaleX = Screen.width /originalWidth;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS( new Vector3( ((CPScaleX - scale.y)/(2*originalWidth)) , 0, 0), Quaternion.identity, scale);
	
		//protoze scale je napevno dane podle vysky zarizeni, je treba dopocitat i chybejici posun
		float bonustrans = (Screen.width / (Screen.height / originalHeight) - originalWidth)/2;
	
		// With time paused nothing is drawn, but the matrix is still restored below.
		if(Time.timeScale!=0){
			GUI.skin = customSkin1;
			GUIStyle labelStyle = new GUIStyle(GUI.skin.label);
			Color svColor=labelStyle.normal.textColor;
			// Worked example: a 1280x600 screen gives scale 1 and bonustrans (1280-1024)/2 = 128
			// added to X.
			float realpos_x=bonustrans;
			float realpos_y=0;
			// Five copies at 10% alpha, offset 5 to 9 pixels down-right, pile up into a soft
			// shadow.
			Color bgcol1=Color.black;
			bgcol1.a=0.1f;
			labelStyle.normal.textColor = bgcol1;
			GUI.Label(new Rect (X+9+realpos_x, Y+9+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+8+realpos_x, Y+8+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+7+realpos_x, Y+7+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+6+realpos_x, Y+6+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+5+realpos_x, Y+5+realpos_y, 300, 100), Text, labelStyle);
				
			// Later labels draw over earlier ones, so the black ring at 4 pixels ends up outside
			// the white ring at 3, with a thin black edge and the fill on top.
			labelStyle.normal.textColor = Color.black;
			GUI.Label(new Rect (X-4+realpos_x, Y-4+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+4+realpos_x, Y+4+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X-4+realpos_x, Y+4+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+4+realpos_x, Y-4+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+realpos_x, Y+4+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+realpos_x, Y-4+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X-4+realpos_x, Y+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+4+realpos_x, Y+realpos_y, 300, 100), Text, labelStyle);
				
			labelStyle.normal.textColor = Color.white;
			GUI.Label(new Rect (X-3+realpos_x, Y-3+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+3+realpos_x, Y+3+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X-3+realpos_x, Y+3+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+3+realpos_x, Y-3+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+realpos_x, Y+3+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+realpos_x, Y-3+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X-3+realpos_x, Y+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+3+realpos_x, Y+realpos_y, 300, 100), Text, labelStyle);
				
			labelStyle.normal.textColor = Color.black;
			GUI.Label(new Rect (X-1+realpos_x, Y-1+realpos_y, 300, 100), Text, labelStyle);
			GUI.Label(new Rect (X+1+realpos_x, Y+1+realpos_y, 300, 100), Text, labelStyle);
				
			if(UseTyp==1){
				// svColor starts as the skin colour, and only RGB is replaced, so its alpha is
				// kept.
				svColor.r=1;svColor.g=0.3f;svColor.b=0;
			}
			if(UseTyp==2){
				svColor.r=1;svColor.g=0.9f;svColor.b=0;
			}
			if(UseTyp==3){
				svColor.r=0.2f;svColor.g=0.6f;svColor.b=0.1f;
			}
			if(UseTyp==4){
				svColor.r=1;svColor.g=0.7f;svColor.b=0;
			}
			labelStyle.normal.textColor = svColor;
			GUI.Label(new Rect (X+realpos_x, Y+realpos_y, 300, 100), Text, labelStyle);
		}
		GUI.matrix = svMat;
	}
	
	
}
