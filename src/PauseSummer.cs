/*
 * Pause overlay drawn with Unity's immediate-mode GUI. The pause button in OnGUI sets the paus
 * request. Update turns that request into timeScale 0 and opens the menu by setting _window to 0.
 * While the menu is open, OnGUI draws Resume, Restart and Exit buttons. The static Mod flag hides
 * the pause button until Resume clears it.
 */
using UnityEngine;
[ExecuteInEditMode]
public class PauseSummer : MonoBehaviour {

	public bool paus;
	public GUISkin Pausa;
	public GUISkin Pausa2;
	public Texture PauseTexture;
	public Texture Resume;
	public Texture Restart;
	public Texture Exit;
	public Texture PM;
	public static bool Mod;
	public float   x1 ;
	private float  screenW;
	public float y1 ;
	private float screenH;
	public float   w1 ;
	public float   h1 ; 
	public float   x2 ;
	public float y2 ;
	public float   w2 ;
	public float   h2 ; 
	public float   x3 ;
	public float y3 ;
	public float   w3 ;
	public float   h3 ; 
	public float   x4 ;
	public float y4 ;
	public float   w4 ;
	public float   h4 ; 
	
	public static bool _paused = false;
	private int _window = 100;


	void Start () 
	{
		// Mod is static and outlives scene loads, so each time this scene loads the pause button
		// is shown again.
		Mod = false;
	}
	

	void Update ()
	{ 
		screenW = Screen.width; 
		screenH = Screen.height;
		
		if (paus) { 
			if(_paused == false) { 
				_paused = true; 
				Time.timeScale = 0;
				_window = 0;
				paus = false;
			} 

			if(_paused && paus ==true ) { 
				Time.timeScale = 1; 
				_paused = false;
				_window = 100;
				paus = false;
			}
		}

	}
	
	void OnGUI ()
	{
		GUI.skin = Pausa;
		// Each rectangle value is the screen size divided by an inspector value, so a width of
		// 1280 with x1 of 4 places the button at x 320.
		if (Mod == false && GUI.Button(new Rect (screenW/x1, screenH/y1, screenW/w1, screenH/h1), PauseTexture)) {
			paus = true;
			Mod = true;		
		} 

		if(_window == 0)
		{
			if(GUI.Button(new Rect (screenW/x2, screenH/y2, screenW/w2, screenH/h2), Resume))
			{
				Time.timeScale = 1; 
				_paused = false;
				_window = 100;		
				Mod = false;
			}
			
			
			if(GUI.Button(new Rect (screenW/x3, screenH/y3, screenW/w3, screenH/h3),Restart))
			{
				// timeScale is global, so it is reset before loading scene 1 to keep the new scene
				// from starting frozen.
				Time.timeScale = 1; 
				_paused = false;
				_window = 100;
				Application.LoadLevel(1);
			}
			
			if(GUI.Button(new Rect (screenW/x4, screenH/y4, screenW/w4, screenH/h4), Exit))
			{	 
				Time.timeScale = 1; 
				_paused = false;
				_window = 100;
				Application.LoadLevel(0);
			}
		}
	}
}
