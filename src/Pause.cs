/*
 * Start sets time scale to 1. Clicking a screen-scaled image button then freezes time by setting
 * it to 0, shows the pause and quit panels and hides the gameplay panel.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Pause : MonoBehaviour 
{
	public GUISkin skin;
	public Texture buttonP;
	float screenW;
	public float posx;
	float screenH;
	public float posy;
	public float widt;
	public float heigh;
	public GameObject PausePanel;
	public GameObject GameplayPanel;
	public GameObject QuitPanel;
	void Start()
	{
		Time.timeScale = 1;
	}
	void Update () 
	{
		screenW = Screen.width;
		screenH = Screen.height;
	}
	void OnGUI()
	{
		GUI.skin = skin;
		if (GUI.Button(new Rect(screenW/posx,screenH/posy,screenW/widt,screenH/heigh),buttonP))
		{
			Time.timeScale = 0;
			PausePanel.SetActive(true);
			QuitPanel.SetActive(true);
			GameplayPanel.SetActive(false);
		}
	}
}
