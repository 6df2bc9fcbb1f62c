/*
 * Draws one image button at fixed pixel position (550, 400), 100 pixels square, that loads scene 2
 * when clicked.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Menu : MonoBehaviour 
{
	public GUISkin skin;
	public Texture texturebutton;

	void OnGUI () 
	{
		GUI.skin=skin;
	if (GUI.Button(new Rect(550,400,100,100),texturebutton))
		Application.LoadLevel(2);
	}
}
