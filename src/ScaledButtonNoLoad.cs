/*
 * Draws one image button whose rect is the screen width or height divided by configured divisors;
 * its click result is ignored, so pressing it loads nothing.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ScaledButtonNoLoad : MonoBehaviour 
{
	public GUISkin skin;
	public Texture texture1;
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
		GUI.Button(new Rect(screenW/posx,screenH/posy,screenW/widt,screenH/heigh),texture1);
	}
}
