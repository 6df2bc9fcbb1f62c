/*
 * Draws one Restart button, with a rect of screen width or height divided by posx2 to heigh2.
 * Clicking it sets time scale to 1 and loads the restart scene index, truncated from its float
 * value.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Pause4 : MonoBehaviour 
{
	public GUISkin skin;
	public Texture Restart;
	float screenW;
	public float RestartLevelIndex;
	float screenH;
	public GameObject PausePanel;
	public GameObject GameplayPanel;
	public float	posx2;
	public float	posy2;
	public float	widt2;
	public float	heigh2;
	void Update () 
	{
		screenW = Screen.width;
		screenH = Screen.height;
	}
	void OnGUI () 
	{
		GUI.skin = skin;
		if (GUI.Button(new Rect(screenW/posx2,screenH/posy2,screenW/widt2,screenH/heigh2),Restart))
		{
			Time.timeScale = 1;
			Application.LoadLevel((int)RestartLevelIndex);
		}
	}
}
