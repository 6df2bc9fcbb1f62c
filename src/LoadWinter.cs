/*
 * Loads the scene named by levelName in the background and shows a progress bar while it loads.
 * The first OnGUI call starts the _Start coroutine, which begins the async load and logs progress
 * each frame until it is done. Later OnGUI calls draw a bar from the shared async operation.
 */
using UnityEngine;
using System.Collections;
 
public class LoadWinter : MonoBehaviour
{
 
   public Texture backgroundBar;
   public Texture lineBar;
   public Texture GUITextureBackground;
   private AsyncOperation async = null;
   private bool  isLoading = false;
   public  string  	levelName 	= "";
	
	
	IEnumerator _Start()
   {
       Debug.Log("Loading... ");
       async = Application.LoadLevelAsync(levelName);
 
       while (!async.isDone)
       {
           Debug.Log(string.Format("Loading {0}%", async.progress * 100));
           yield return null;
       }
 
       Debug.Log("Loading complete");
 
       isLoading = false;
       yield return async;
   }
 
   void OnGUI()
   {
       if (GUITextureBackground != null)
       {
           GUI.DrawTexture(new Rect(0, 0, Screen.width,
               Screen.height), GUITextureBackground);
       }
 
       if (isLoading == false)
       {
           // Setting the flag first means later OnGUI calls draw the bar and don't start the load
           // again.
           isLoading = true;
           StartCoroutine("_Start");
       }
       else
       {
            // This is how to create a progress bar
			GUI.Label(new Rect(Screen.width / 2 - 70,  Screen.height /2 + Screen.height/3 - 20, 512, 30),
           "Loading...");
		   GUI.DrawTexture(new Rect(Screen.width/2 - 300, Screen.height/2 + Screen.height/3,512,10), backgroundBar, ScaleMode.StretchToFill,true,1);
		   // The fill width is progress times 512 pixels, so a progress of 0.5 gives 256 pixels
		   // over the 512-pixel background.
		   GUI.DrawTexture(new Rect(Screen.width/2 - 300, Screen.height/2 + Screen.height/3,async.progress * 512,10), lineBar, ScaleMode.StretchToFill,true,1);     
       }

   }
}
