/*
 * Pause overlay with fixed screen-fraction layouts. The pause button sets paus and Mod. Update
 * then freezes timeScale and opens the menu. The menu's buttons resume, reload scene 2 or load
 * scene 0. Mod and _paused are static, so every instance shares them and they persist across scene
 * loads.
 */
using UnityEngine;

public class PauseWinter : MonoBehaviour {

	public bool paus;
	public GUISkin Pausa;
	public GUISkin Pausa2;
	public Texture PauseTexture;
	public Texture Resume;
	public Texture Restart;
	public Texture Exit;
	public static bool Mod;
	public float   x ;
	private float  screenW;
	public float y ;
	private float screenH;
	public float   w ;
	public float   h ; 
	
	public static bool _paused = false;
	private int _window = 100;
	
	void Start () 
	{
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
			
			// This block runs only when a request arrives while the game is already paused,
			// because the block above clears paus right after pausing.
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
		// At a screen width of 1280, 1280/1.18 ≈ 1085 puts the button near the right edge, and its
		// width is 1280/7.1 ≈ 180.
		if (Mod == false && GUI.Button(new Rect (screenW/1.18f, screenH/64, screenW/7.1f, screenH/12), PauseTexture)) {
			paus = true;
			Mod = true;		
		} 
		
		if(_window == 0)
		{
			if(GUI.Button(new Rect (screenW/3.9f, screenH/7.3f, screenW/2.02f, screenH/9.36f), Resume))
			{
				Time.timeScale = 1; 
				_paused = false;
				_window = 100;		
				Mod = false;
			}
			
			
			if(GUI.Button(new Rect (screenW/3.9f, screenH/1.9f, screenW/2.02f, screenH/9.36f),Restart))
			{
				Time.timeScale = 1; 
				_paused = false;
				_window = 100;
				Application.LoadLevel(2);
			}
			
			if(GUI.Button(new Rect (screenW/3.9f, screenH/1.37f, screenW/2.02f, screenH/9.36f), Exit))
			{	 
				Time.timeScale = 1; 
				_paused = false;
				_window = 100;
				Application.LoadLevel(0);
			}
		}
	}
}
