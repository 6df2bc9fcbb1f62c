using UnityEngine;

public class Levels : MonoBehaviour
{
	public GUITexture Texture;
	public string LvLName = "";
	
	
	void Update()
	{
		int fingerCount = Input.touchCount;
		// Each frame, any current touch inside the texture starts loading LvLName.
		for (int i = 0; i < fingerCount; i++) {
			Touch touch = Input.GetTouch(i);
			if ( Texture.HitTest ( touch.position ) ) {
				Application.LoadLevelAsync(LvLName);
			}
		}
	}

}
