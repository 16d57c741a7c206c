/*
 * Runs the main menu: each OnGUI pass draws a logo, a bottom bar and four buttons on a 1024x768
 * layout scaled to the screen. The buttons open the level picker, open two store pages, or toggle
 * the sound setting. That setting lives in the PlayerPrefs key "sound", where 1 means on and 2
 * means off; the level picker reads the same key. Start also makes the ad wrapper show and load
 * ads, and Escape quits the app.
 */
using UnityEngine;
using System.Collections;

public class Menu_GUI : MonoBehaviour 
{
	public float originalWidth=1024f;
	public float originalHeight=768f;
	public Vector3 scale;
	int sound=1;
	public AudioClip btnsound;
	public Texture bg;
	public GUIStyle play,rate,more,soundon,soundoff;
	public Texture bottombg;
	void Start ()
	{
		// A missing key reads as 0, so a first launch stores 1 and starts with sound on.
		if( PlayerPrefs.GetInt("sound")==0)
		{
			PlayerPrefs.SetInt("sound",1);
		}
		StartApp.StartAppWrapper.showAd();
		StartApp.StartAppWrapper.loadAd();
	}
	void Update ()
	{
		// On Android, Unity reports the hardware back key as Escape, so back quits from this menu.
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			Application.Quit();
		}
	}
	void OnGUI () 
	{
		scale.x=Screen.width/originalWidth;
		scale.y=Screen.height/originalHeight;
		scale.z=1;
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,scale);
		GUI.DrawTexture(new Rect(10, 80,720,214), bg);
		GUI.DrawTexture(new Rect(0,originalHeight-142,originalWidth,142), bottombg);

		// x works out to 674, the right end of the bottom bar; the other buttons sit at 353, 191
		// and 29.
		if (GUI.Button(new Rect((originalWidth-150)-200,originalHeight-108,324, 104),"",play))
		{
			if(PlayerPrefs.GetInt("sound")==1)
			{
				StartCoroutine(waitforsound());
			}
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Application.LoadLevel("Levels");

		}
		if (GUI.Button(new Rect((originalWidth-139)-532,originalHeight-108,321, 104),"",more))
		{
			if(PlayerPrefs.GetInt("sound")==1)
			{
				this.audio.PlayOneShot(btnsound);
			}
			// Opens a store page in the external browser; the scene stays loaded.
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Game+Studio");
		}
		if (GUI.Button(new Rect((originalWidth-139)-694,originalHeight-108,162, 104),"",rate))
		{
			if(PlayerPrefs.GetInt("sound")==1)
			{
				this.audio.PlayOneShot(btnsound);
			}
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.sniperhunting.snipershooting");
		}
		// Both toggle states use the same rect, so only the button matching the current value
		// normally shows.
		if(PlayerPrefs.GetInt("sound")==1)
		{
			if(GUI.Button(new Rect((originalWidth-139)-856,originalHeight-108,162, 104),"",soundon))
			{
				PlayerPrefs.SetInt("sound",2);
				
			}
		}
		if(PlayerPrefs.GetInt("sound")==2)
		{
			if(GUI.Button(new Rect((originalWidth-139)-856,originalHeight-108,162, 104),"",soundoff))
			{
				
				// The click plays even though sound is currently off, because this button turns it
				// back on.
				this.audio.PlayOneShot(btnsound);
				
				PlayerPrefs.SetInt("sound",1);
			}
		}
		
		GUI.matrix = svMat; // restore matrix
	}
	IEnumerator waitforsound()
	{
		this.audio.PlayOneShot(btnsound);
		yield return new WaitForSeconds(2.5f);

	}
}
