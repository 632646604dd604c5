/*
 * Clicking the object logs network reachability and starts a coroutine that posts the hash and
 * game fields to a fixed URL. The coroutine turns the reply into three newline-joined text columns
 * (rank, name, score), sets the static mamData flag and switches which menu buttons render. OnGUI
 * reads those same fields every frame but draws them only once mamData is true, scaling the
 * 1024x768 layout to screen height and centering it horizontally.
 */
using UnityEngine;
using System.Collections;

public class phpScore : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares it; only a successful reply sets it, and nothing here
	/// clears it, so later fetches draw while the columns are being rebuilt.
	/// </summary>
	public static bool mamData = false;
	private string URL = "localhost/check_scores.php";
	private string hash = "hashcode";
	private string hra = "Arkadroid";

	private string formText = string.Empty;
	private string formText2 = string.Empty;
	private string formText3 = string.Empty;

	private void OnMouseDown()
	{
		// Reachability is only logged; the request below starts whatever the result.
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			Debug.Log("Not Reachable");
		}
			
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
		{
			Debug.Log("Datovy net");
		}
			
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			Debug.Log("wifi alebo kabel");
		}
		StartCoroutine(DajScore());
	}
		
	public GUISkin scoreboardSkin;
	private Vector3 scale;
	private float originalWidth = 1024;
	private float originalHeight = 768;
	void OnGUI()
	{
		// Uniform scale comes from height alone, e.g. a 1536-pixel-tall screen gives 2.0 on both
		// axes.
		scale.y = Screen.height / originalHeight;
		scale.x = scale.y;
		scale.z = 1;
			
		float CPScaleX = Screen.width / originalWidth;
			
		Matrix4x4 svMat = GUI.matrix;
			
		// Centers the virtual width: a 2048x768 screen gives CPScaleX 2 and scale 1, so the offset
		// is (2-1)/2*1024 = 512.
		GUI.matrix = Matrix4x4.TRS( new Vector3( ( ( CPScaleX - scale.y ) / 2 ) * originalWidth, 0, 0), Quaternion.identity, scale );
			
		GUI.skin = scoreboardSkin;
			
			
		if(mamData){
			// A copy, so changing colour and alignment does not alter the skin itself; each column
			// is drawn in black one pixel down-right as a shadow, then in the skin colour on top.
			GUIStyle labelStyle = new GUIStyle(GUI.skin.label);
				
			Color svColor=labelStyle.normal.textColor;
			labelStyle.normal.textColor = Color.black;
			labelStyle.alignment = TextAnchor.UpperRight;
			GUI.Label(new Rect (282, 171, 50, 400), formText3, labelStyle);
			labelStyle.alignment = TextAnchor.UpperLeft;
			GUI.Label(new Rect (352, 171, 300, 400), formText, labelStyle);
			labelStyle.alignment = TextAnchor.UpperRight;
			GUI.Label(new Rect (562, 171, 160, 400), formText2, labelStyle);
			labelStyle.normal.textColor = svColor;
			labelStyle.alignment = TextAnchor.UpperRight;
			GUI.Label(new Rect (281, 170, 50, 400), formText3, labelStyle);
			labelStyle.alignment = TextAnchor.UpperLeft;
			GUI.Label(new Rect (351, 170, 300, 400), formText, labelStyle);
			labelStyle.alignment = TextAnchor.UpperRight;
			GUI.Label(new Rect (561, 170, 160, 400), formText2, labelStyle);
		}

		// Restores the matrix so later GUI code is not drawn with this scale.
		GUI.matrix = svMat;
	}
	
	IEnumerator DajScore() {
		// Cleared before the request, so while it is pending and mamData is already true, empty
		// columns are drawn.
		formText = string.Empty;
		formText2 = string.Empty;
		formText3 = string.Empty;
			
		WWWForm form = new WWWForm();  
		form.AddField("myform_hash", hash);
		form.AddField("myform_hra", hra);
		WWW w = new WWW(URL, form);
		yield return w;
		// On error the columns stay empty and mamData and the buttons are left as they were.
		if (w.error != null) {  
			print (w.error);  
		} else {
			// The reply format is entries separated by '<', each "player>score"; an empty reply or a
			// trailing '<' leaves no empty entry. Every entry adds one line to each of the three
			// columns, which start empty for each reply, so the rows stay aligned.
			string[] playerEntries = w.text.Split(new char[] {'<'}, System.StringSplitOptions.RemoveEmptyEntries);
			int scoreplace = 0;
			formText = string.Empty;
			formText2 = string.Empty;
			formText3 = string.Empty;
				
			foreach (string entry in playerEntries){
				// Each entry needs a '>' or reading playerData[1] throws, ending the coroutine
				// before mamData is set and before Dispose; text after a second '>' is ignored.
				string[] playerData = entry.Split('>');  
				formText=formText+playerData[0]+'\n';
				formText2=formText2+playerData[1]+'\n';
					
				scoreplace+=1;
				// Rank is the entry's position in the reply, e.g. the third entry gives "3.".
				formText3=formText3+scoreplace+"."+'\n';
			}
			mamData=true;

			// Each button must exist in the scene, as a null result throws on the renderer access;
			// afterwards only ButtonBack is visible.
			GameObject btnBack = GameObject.Find("ButtonBack");
			GameObject btnNew = GameObject.Find("ButtonNew");
			GameObject btnScore = GameObject.Find("ButtonScore");
			GameObject btnQuit = GameObject.Find("ButtonQuit");
			btnBack.renderer.enabled=true;
			btnNew.renderer.enabled=false;
			btnScore.renderer.enabled=false;
			btnQuit.renderer.enabled=false;
		}
		w.Dispose();
	}
}
