/*
 * Draws a four-page stage picker with Unity's immediate-mode GUI, scaled from a 1024x768 layout to
 * the real screen. Each OnGUI pass draws the page chosen by level. On that page, a stage button
 * appears only when the saved progress count levelplayed reaches its threshold, and a click loads
 * that stage's scene. Next and previous buttons change level to move between pages. Progress is
 * read once in Awake, so stages unlocked elsewhere only show after this scene is loaded again.
 * Awake must run before the first OnGUI so that the thresholds compare against the loaded value.
 */
using UnityEngine;
using System.Collections;

public class LevelSelect : MonoBehaviour 
{
	/// <summary>
	/// Design resolution that every Rect below is written in; OnGUI scales it to the real screen.
	/// </summary>
	public float originalWidth=1024f;
	public float originalHeight=768f;
	public Vector3 scale;
	/// <summary>
	/// Saved progress count; each stage button compares against it, with thresholds running from 3
	/// up to 24.
	/// </summary>
	int levelplayed;
	public AudioClip btnsound;
	/// <summary>
	/// Current page, 1 to 4; Start sets it to 1, so the inspector value of 2 is not the one shown
	/// first.
	/// </summary>
	public int level=2;
	public Texture stagbg;
	public Texture zebrabg;
	public Texture zebrabglock;
	public Texture tigerbg;
	public Texture tigerbglock;
	public Texture pantherbg;
	public Texture pantherbglock;
	public GUIStyle stagstyle;
	public GUIStyle zebrastyle;
	public GUIStyle beerstyle;
	public GUIStyle tigerstyle;
	public GUIStyle pantherstyle;
	public GUIStyle backbtn;
	public GUIStyle nextbtn;
	public GUIStyle previousbtn;
	public Texture topbar;
	public Texture bottombar;
	void  Awake()
	{
		// PlayerPrefs returns 0 for a missing key, so a fresh install gets 2, which unlocks only
		// Level1_1.
		levelplayed=PlayerPrefs.GetInt("PlayedLevels");
		if(levelplayed==0)
		{
			levelplayed=2;
		}
	}
	void Start ()
	{
		level=1;
	}
	void OnGUI () 
	{
		// Screen sizes are ints divided by float fields, giving fractional factors; for example, a
		// 2048x1536 screen gives scale 2, so the 184x184 button at (70,180) covers 368x368 at
		// (140,360).
		scale.x=Screen.width/originalWidth;
		scale.y=Screen.height/originalHeight;
		scale.z=1;
		// GUI.matrix is shared global GUI state, so it is saved here and put back at the end of
		// the method, leaving other GUI code unaffected by this scaling.
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,scale);
	
	
		// Page 1 draws its background without any check, so its first stage is always playable.
		if(level==1)
		{	GUI.DrawTexture(new Rect(0, 0,originalWidth,originalHeight), stagbg);
			if (GUI.Button(new Rect(70,180, 184, 184),"",stagstyle))
			{
				// Sound setting 1 means on, which is the only value that plays the click.
				if(PlayerPrefs.GetInt("sound")==1)
				{
					StartCoroutine(waitforsound());
				}	
				// The large activity spinner is started before the scene switch so it shows while
				// the next scene loads.
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel("Level1_1");
			}
			// With levelplayed 3, this second button appears; each later stage on this page needs
			// one more, up to 7 for Level1_6.
			if(levelplayed>=3)
			{
				if (GUI.Button(new Rect(50+50,350, 184, 184),"",stagstyle))
				{
					if(PlayerPrefs.GetInt("sound")==1)
					{
						
						StartCoroutine(waitforsound());
					}
						
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator();
					Application.LoadLevel("Level1_2");
				}
			}
			if(levelplayed>=4)
			{
				if (GUI.Button(new Rect(((originalWidth/2)-200),400, 184, 184),"",stagstyle))
				{
					if(PlayerPrefs.GetInt("sound")==1)
					{
						
						StartCoroutine(waitforsound());
					}
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator();
					Application.LoadLevel("Level1_3");
				}
			}
			if(levelplayed>=5)
			{
				if (GUI.Button(new Rect(((originalWidth/2)-50),200, 184, 184),"",stagstyle))
				{
					if(PlayerPrefs.GetInt("sound")==1)
					{
						
						StartCoroutine(waitforsound());
					}
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator();
					Application.LoadLevel("Level1_4");
				}
			}
			if(levelplayed>=6)
			{
				if (GUI.Button(new Rect(((originalWidth/2)+150),250, 184, 184),"",stagstyle))
				{
					if(PlayerPrefs.GetInt("sound")==1)
					{
						
						StartCoroutine(waitforsound());
					}
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator();
					Application.LoadLevel("Level1_5");
				}
			}
			if(levelplayed>=7)
			{
				if (GUI.Button(new Rect(((originalWidth)-300),450, 184, 184),"",stagstyle))
				{
					if(PlayerPrefs.GetInt("sound")==1)
					{
					
						StartCoroutine(waitforsound());
					}
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator();
					Application.LoadLevel("Level1_6");
				}
			}
			// The page checks are separate ifs rather than else-if, so setting level to 2 here
			// lets the page-2 block below draw in the same OnGUI pass.
			if (GUI.Button(new Rect(originalWidth-80,(originalHeight/2)-75, 70, 150),"",nextbtn))
			{
				level=2;
			}
		}//level1 main
		if(level==2)
		{


			// Page 2 stays locked until levelplayed reaches 8; below that, only its locked
			// background and the navigation buttons are drawn.
			if(levelplayed>=8)
			{
				GUI.DrawTexture(new Rect(0, 0,originalWidth,originalHeight), zebrabg);
			if (GUI.Button(new Rect(70,180, 184, 184),"",zebrastyle))
			{
				if(PlayerPrefs.GetInt("sound")==1)
				{
				StartCoroutine(waitforsound());
				}
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel("Level2_1");
			}
				if(levelplayed>=9)
				{
			if (GUI.Button(new Rect(50+50,350, 184, 184),"",zebrastyle))
			{
				if(PlayerPrefs.GetInt("sound")==1)
				{
					StartCoroutine(waitforsound());
				}
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel("Level2_2");
			}
				}
				if(levelplayed>=10)
				{
			// This stage and Level2_6 use beerstyle instead of zebrastyle, so their buttons can
			// look different from the rest of this page.
			if (GUI.Button(new Rect(((originalWidth/2)-200),400, 184, 184),"",beerstyle))
			{
				if(PlayerPrefs.GetInt("sound")==1)
				{
					StartCoroutine(waitforsound());
				}
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel("Level2_3");
			}
				}
				if(levelplayed>=11)
				{
			if (GUI.Button(new Rect(((originalWidth/2)-50),200, 184, 184),"",zebrastyle))
			{
				if(PlayerPrefs.GetInt("sound")==1)
				{
					StartCoroutine(waitforsound());
				}
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel("Level2_4");
			}
				}
				if(levelplayed>=12)
				{
			if (GUI.Button(new Rect(((originalWidth/2)+150),250, 184, 184),"",zebrastyle))
			{
				if(PlayerPrefs.GetInt("sound")==1)
				{
					StartCoroutine(waitforsound());
				}
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel("Level2_5");
			
				}
				}
				if(levelplayed>=13)
				{
			if (GUI.Button(new Rect(((originalWidth)-300),450, 184, 184),"",beerstyle))
			{
				if(PlayerPrefs.GetInt("sound")==1)
				{
					StartCoroutine(waitforsound());
				}
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel("Level2_6");
			}
				}
			}
			else
			{
				// Navigation buttons below sit outside the lock check, so a locked page can still
				// be left in either direction.
				GUI.DrawTexture(new Rect(0, 0,originalWidth,originalHeight), zebrabglock);
			}

			if (GUI.Button(new Rect(originalWidth-80,(originalHeight/2)-75, 70, 150),"",nextbtn))
			{
				level=3;
			}
			if (GUI.Button(new Rect(10,(originalHeight/2)-75, 70, 150),"",previousbtn))
			{
				level=1;
			}

		}
		if(level==3)
		{

			// Page 3 unlocks at 14 and its stages at 14 through 19; for example, levelplayed 9
			// shows all of page 1, Level2_1 and Level2_2, and a locked page 3.
			if(levelplayed>=14)
			{
				GUI.DrawTexture(new Rect(0, 0,originalWidth,originalHeight), tigerbg);
				if (GUI.Button(new Rect(70,180, 184, 184),"",tigerstyle))
				{
					if(PlayerPrefs.GetInt("sound")==1)
					{
						StartCoroutine(waitforsound());
					}
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator();
					Application.LoadLevel("Level3_1");
				}
				if(levelplayed>=15)
				{
					if (GUI.Button(new Rect(50+50,350, 184, 184),"",tigerstyle))
					{
						if(PlayerPrefs.GetInt("sound")==1)
						{
							StartCoroutine(waitforsound());
						}
						Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator();
						Application.LoadLevel("Level3_2");
					}
				}
				if(levelplayed>=16)
				{
					if (GUI.Button(new Rect(((originalWidth/2)-200),400, 184, 184),"",tigerstyle))
					{
						if(PlayerPrefs.GetInt("sound")==1)
						{
							StartCoroutine(waitforsound());
						}
						Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator();
						Application.LoadLevel("Level3_3");
					}
				}
				if(levelplayed>=17)
				{
					if (GUI.Button(new Rect(((originalWidth/2)-50),200, 184, 184),"",tigerstyle))
					{
						if(PlayerPrefs.GetInt("sound")==1)
						{
							StartCoroutine(waitforsound());
						}
						Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator();
						Application.LoadLevel("Level3_4");
					}
				}
				if(levelplayed>=18)
				{
					if (GUI.Button(new Rect(((originalWidth/2)+150),250, 184, 184),"",tigerstyle))
					{
						if(PlayerPrefs.GetInt("sound")==1)
						{
							StartCoroutine(waitforsound());
						}
						Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator();
						Application.LoadLevel("Level3_5");
						
					}
				}
				if(levelplayed>=19)
				{
					if (GUI.Button(new Rect(((originalWidth)-300),450, 184, 184),"",tigerstyle))
					{
						if(PlayerPrefs.GetInt("sound")==1)
						{
							StartCoroutine(waitforsound());
						}
						Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator();
						Application.LoadLevel("Level3_6");
					}
				}
			}
			else
			{

				GUI.DrawTexture(new Rect(0, 0,originalWidth,originalHeight), tigerbglock);
			}

			if (GUI.Button(new Rect(originalWidth-80,(originalHeight/2)-75, 70, 150),"",nextbtn))
			{
				level=4;
			}
			if (GUI.Button(new Rect(10,(originalHeight/2)-75, 70, 150),"",previousbtn))
			{
				level=2;
			}
		}//level3
		if(level==4)
		{

			// Page 4 unlocks at 20 and holds five stages, needing 20 through 24.
			if(levelplayed>=20)
			{
				GUI.DrawTexture(new Rect(0, 0,originalWidth,originalHeight), pantherbg);
				if (GUI.Button(new Rect(70,180, 184, 184),"",pantherstyle))
				{
					if(PlayerPrefs.GetInt("sound")==1)
					{
						StartCoroutine(waitforsound());
					}
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator();
					Application.LoadLevel("Level4_1");
				}
				if(levelplayed>=21)
				{
					if (GUI.Button(new Rect(50+50,350, 184, 184),"",pantherstyle))
					{
						if(PlayerPrefs.GetInt("sound")==1)
						{
							StartCoroutine(waitforsound());
						}
						Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator();
						Application.LoadLevel("Level4_2");
					}
				}
				if(levelplayed>=22)
				{
					if (GUI.Button(new Rect(((originalWidth/2)-200),400, 184, 184),"",pantherstyle))
					{
						if(PlayerPrefs.GetInt("sound")==1)
						{
							StartCoroutine(waitforsound());
						}
						Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator();
						Application.LoadLevel("Level4_3");
					}
				}
				if(levelplayed>=23)
				{
					if (GUI.Button(new Rect(((originalWidth/2)-50),200, 184, 184),"",pantherstyle))
					{
						if(PlayerPrefs.GetInt("sound")==1)
						{
							StartCoroutine(waitforsound());
						}
						Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator();
						Application.LoadLevel("Level4_4");
					}
				}
				if(levelplayed>=24)
				{
					if (GUI.Button(new Rect(((originalWidth/2)+150),250, 184, 184),"",pantherstyle))
					{
						if(PlayerPrefs.GetInt("sound")==1)
						{
							StartCoroutine(waitforsound());
						}
						Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator();
						Application.LoadLevel("Level4_5");
					}
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(0, 0,originalWidth,originalHeight), pantherbglock);
			}


			// Page 4 has only a previous button, since level never goes past 4.
			if (GUI.Button(new Rect(10,(originalHeight/2)-75, 70, 150),"",previousbtn))
			{
				level=3;
			}
		}//level4
		//TOP,BOTTOM
		GUI.DrawTexture(new Rect(0,0,originalWidth,47), topbar);
		// The bars are drawn after the page content so they cover it; the bottom bar spans y 626
		// to 768 in design units.
		GUI.DrawTexture(new Rect(0,originalHeight-142,originalWidth,142), bottombar);
		//TOP,BOTTOM
		if (GUI.Button(new Rect((originalWidth-139)-856,originalHeight-108,161, 104),"",backbtn))
		{
			if(PlayerPrefs.GetInt("sound")==1)
			{
			StartCoroutine(waitforsound());
			}
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Application.LoadLevel("MainMenu");
		}
		GUI.matrix = svMat; // restore matrix
	}
	/// <summary>
	/// Plays the click once through the object's AudioSource and then waits 2 seconds; nothing
	/// follows the wait.
	/// </summary>
	IEnumerator waitforsound()
	{
		this.audio.PlayOneShot(btnsound);
		yield return new WaitForSeconds(2);
	
	}
		
}
