/*
 * Draws one Menu button, with a rect of screen width or height divided by posx3 to heigh3.
 * Clicking it sets time scale to 1 and loads the menu scene index, truncated from its float value.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Pause5 : MonoBehaviour 
{
	public GUISkin skin;
	public Texture Menu;
	float screenW;
	public float MenuLevelIndex;
	public float posx;
	float screenH;
	public GameObject PausePanel;
	public GameObject GameplayPanel;
	public float	posx3;
	public float	posy3;
	public float	widt3;
	public float	heigh3;
	void Update () 
	{
		screenW = Screen.width;
		screenH = Screen.height;
	}
	void OnGUI () 
	{
		GUI.skin = skin;
		if (GUI.Button(new Rect(screenW/posx3,screenH/posy3,screenW/widt3,screenH/heigh3),Menu))
		{
			Time.timeScale = 1;
			Application.LoadLevel((int)MenuLevelIndex);
		}
	}
}
