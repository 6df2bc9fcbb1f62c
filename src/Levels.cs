using UnityEngine;

public class Levels : MonoBehaviour
{
	public GUITexture Texture;
	public string LvLName = "";
	private AsyncOperation async = null;
	
	
	void Update()
	{
		int fingerCount = Input.touchCount;
		// The first touch inside the texture starts loading LvLName, once.
		for (int i = 0; i < fingerCount; i++) {
			Touch touch = Input.GetTouch(i);
			if ( async == null && Texture.HitTest ( touch.position ) ) {
				async = Application.LoadLevelAsync(LvLName);
			}
		}
	}

}
