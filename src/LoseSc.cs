/*
 * Draws a lose screen with two image buttons that load configured scene indices and set time scale
 * back to 1, plus two more buttons whose clicks are ignored. Each rect value is the current screen
 * width or height divided by a configured divisor, so the layout scales with resolution.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LoseSc : MonoBehaviour 
{
	public GUISkin skin;
	public Texture Button1;
	public Texture Button2;
	public Texture Text;
	public Texture Text2;
	public float LevelOneIndex;
	public float LevelTwoIndex;
	float screenW;
	public float	posx;
	float screenH;
	public float	posy;
	public float	widt;
	public float	heigh;
	public float	posx2;
	public float	posy2;
	public float	widt2;
	public float	heigh2;
	public float	posx3;
	public float	posy3;
	public float	widt3;
	public float	heigh3;
	public float	posx4;
	public float	posy4;
	public float	widt4;
	public float	heigh4;

	void Update () 
	{
		screenW = Screen.width;
		screenH = Screen.height;
	}
	void OnGUI () 
	{
		GUI.skin = skin;
		if (GUI.Button(new Rect(screenW/posx,screenH/posy,screenW/widt,screenH/heigh),Button1))
		{
			// The int cast truncates the float index; e.g. 2.9 loads scene 2.
			Application.LoadLevel((int)LevelOneIndex);
			Time.timeScale = 1;
		}
		if (GUI.Button(new Rect(screenW/posx2,screenH/posy2,screenW/widt2,screenH/heigh2),Button2))
		{
			Application.LoadLevel((int)LevelTwoIndex);
			Time.timeScale = 1;
		}
		GUI.Button(new Rect(screenW/posx3,screenH/posy3,screenW/widt3,screenH/heigh3),Text);
		GUI.Button(new Rect(screenW/posx4,screenH/posy4,screenW/widt4,screenH/heigh4),Text2);
	}
}
