/*
 * Draws two image buttons that each load a configured scene index. Their rects are the screen
 * width or height divided by configured divisors. Time scale is left unchanged.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Menu2 : MonoBehaviour 
{
	public GUISkin skin;
	public Texture button1;
	public Texture button2;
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
	public float LevelIndex;
	public float LevelTwoIndex;

	void Update () 
	{
		screenW = Screen.width;
		screenH = Screen.height;
	}
	void OnGUI () 
	{
		GUI.skin=skin;
	if (GUI.Button(new Rect(screenW/posx,screenH/posy,screenW/widt,screenH/heigh),button1))
		Application.LoadLevel((int)LevelIndex);
	if (GUI.Button(new Rect(screenW/posx2,screenH/posy2,screenW/widt2,screenH/heigh2),button2))
		Application.LoadLevel((int)LevelTwoIndex);
	}
}
