/*
 * Draws one image button whose rect is the screen width or height divided by configured divisors,
 * refreshed each Update; clicking it loads scene 4.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ScaledButtonLevel4 : MonoBehaviour 
{
	public GUISkin skin;
	public Texture texturebutton4;
	float screenW;
	public float	posx;
	float screenH;
	public float	posy;
	public float	widt;
	public float	heigh;
		
	void Update () 
	{
		screenW = Screen.width;
		screenH = Screen.height;
	}
	void OnGUI () 
	{
		GUI.skin=skin;
		if (GUI.Button(new Rect(screenW/posx,screenH/posy,screenW/widt,screenH/heigh),texturebutton4))
			Application.LoadLevel(4);
	}
}
