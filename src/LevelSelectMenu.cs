/*
 * Draws a level-select screen: two image buttons load configured scene indices and set time scale
 * back to 1, and a third button's click is ignored. Start hides the Pause object. Each rect value
 * is the screen width or height, refreshed every Update, divided by a configured divisor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LevelSelectMenu : MonoBehaviour 
{
	public GUISkin skin;
	public Texture Button1;
	public Texture Button2;
	public Texture Text;
	public float LevelOneIndex;
	public float LevelTwoIndex;
	float screenW;
	public float	posx;
	float screenH;
	public float	posy;
	public float	widt;
	public float	heigh;
	public GameObject Pause;
	public float	posx2;
	public float	posy2;
	public float	widt2;
	public float	heigh2;
	public float	posx3;
	public float	posy3;
	public float	widt3;
	public float	heigh3;
	void Start()
	{
		Pause.SetActive(false);
	}
	void Update () 
	{
		screenW = Screen.width;
		screenH = Screen.height;
	}
	void OnGUI () 
	{
		GUI.skin = skin;
		// E.g. on a screen 1280 pixels wide, posx 4 puts the button's left edge at x 320.
		if (GUI.Button(new Rect(screenW/posx,screenH/posy,screenW/widt,screenH/heigh),Button1))
		{
			Application.LoadLevel((int)LevelOneIndex);
			Time.timeScale = 1;
		}
		if (GUI.Button(new Rect(screenW/posx2,screenH/posy2,screenW/widt2,screenH/heigh2),Button2))
		{
			Application.LoadLevel((int)LevelTwoIndex);
			Time.timeScale = 1;
		}
		GUI.Button(new Rect(screenW/posx3,screenH/posy3,screenW/widt3,screenH/heigh3),Text);
	}
}
