/*
 * Draws the pause menu's three screen-scaled buttons. Resume clears the pause state by setting
 * time scale back to 1, hiding the pause and quit panels and showing gameplay. Restart and Menu
 * also set time scale to 1, then load their configured scene indices.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Pause3 : MonoBehaviour 
{
	public GUISkin skin;
	public Texture Resume;
	public Texture Restart;
	public Texture Menu;
	float screenW;
	public float RestartLevelIndex;
	public float MenuLevelIndex;
	public float posx;
	float screenH;
	public float posy;
	public float widt;
	public float heigh;
	public GameObject PausePanel;
	public GameObject GameplayPanel;
	public GameObject QuitPanel;
	public float	posx2;
	public float	posy2;
	public float	widt2;
	public float	heigh2;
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
		if (GUI.Button(new Rect(screenW/posx,screenH/posy,screenW/widt,screenH/heigh),Resume))
		{
			Time.timeScale = 1;
			PausePanel.SetActive(false);
			QuitPanel.SetActive(false);
			GameplayPanel.SetActive(true);
		}
		if (GUI.Button(new Rect(screenW/posx2,screenH/posy2,screenW/widt2,screenH/heigh2),Restart))
		{
			// Time scale is reset before loading because it is global, so a paused value of 0
			// would carry into the new scene.
			Time.timeScale = 1;
			Application.LoadLevel((int)RestartLevelIndex);
		}
		if (GUI.Button(new Rect(screenW/posx3,screenH/posy3,screenW/widt3,screenH/heigh3),Menu))
		{
			Time.timeScale = 1;
			Application.LoadLevel((int)MenuLevelIndex);
		}
	}
}
