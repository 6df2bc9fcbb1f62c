/*
 * Draws one image button from the Back texture, with a rect of screen width or height divided by
 * posx4 to heigh4; clicking it changes nothing here.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Pause2 : MonoBehaviour 
{
	public GUISkin skin;
	public Texture Resume;
	public Texture Restart;
	public Texture Menu;
	public Texture Back;
	public float LevelOneIndex;
	public float LevelTwoIndex;
	float screenW;
	public float posx;
	float screenH;
	public float posy;
	public float widt;
	public float heigh;
	public GameObject PausePanel;
	public GameObject GameplayPanel;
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
		// E.g. a screen 720 pixels high with heigh4 6 gives a button 120 pixels tall.
		GUI.Button(new Rect(screenW/posx4,screenH/posy4,screenW/widt4,screenH/heigh4),Back);
	}
}
