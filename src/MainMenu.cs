/*
 * Draws the title screen with immediate-mode GUI in a fixed 1024×768 layout scaled to the window,
 * showing the saved best score and buttons to start, open external pages, and toggle music and
 * effects. The toggles are stored as PlayerPrefs integers and passed on to the Sound object by
 * SendMessage method names. Start must find that Sound object, since every button press sends it a
 * message.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	Vector3 scale;
	
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	
	GUISkin skin;
	
	public GUIStyle def;
	public GUIStyle logo;
	public GUIStyle bestScore;
	public GUIStyle btnstylePlay;
	public GUIStyle btnstyleMore;
	public GUIStyle btnstyleRate;
	public GUIStyle soundOnStyle;
	public GUIStyle soundOffStyle;
	public GUIStyle musicOnStyle;
	public GUIStyle musicOffStyle;
	Sound sound;
	
	/// <summary>
	/// Static, so the value SelectGameMode writes here can still be read after the next scene
	/// loads.
	/// </summary>
	public static bool IsEndLessMode;
	public static int totalMission;
	void Start ()
	{	 
		// The count of animals that NextObjective pages through.
		totalMission = 4;
		sound = FindObjectOfType(typeof(Sound)) as Sound;
	}
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	void OnGUI ()
	{
		// Set on every GUI pass, so this screen runs at normal speed whatever time scale an
		// earlier scene left behind.
		Time.timeScale = 1;
		
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		
		// backup and cache our current matrix
		var svMat = GUI.matrix;
		
		// scale our GUI
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		// Layout numbers are in 1024×768 units; on a 2048×1536 screen the matrix doubles them, so
		// this box starts at x 994 pixels.
		GUI.Box(new Rect(originalWidth-527,70,527,218),"",logo);
		GUI.Box(new Rect(0,70,335,108),"",bestScore);
		// GetInt returns 0 when no best score has been stored yet.
		GUI.Label(new Rect(150,90,64,64)," "+PlayerPrefs.GetInt("BestHunt")+"",def);
			if(GUI.Button(new Rect(originalWidth/2+150,originalHeight/2+35,250,105),"",btnstylePlay))
			{
			
				sound.SendMessage("Play_FxSound");
				Application.LoadLevel("SelectGameMode");
               
			}
			

		
		
		if(GUI.Button(new Rect(620,originalHeight/2+200,150,150),"",btnstyleMore))
		{
			sound.SendMessage("Play_FxSound");
			Application.OpenURL("https://play.google.com/store/apps/developer?id=SelroNix%27s&hl=en");
		}
		if(GUI.Button(new Rect(780,originalHeight/2+200,150,150),"",btnstyleRate))
		{
			sound.SendMessage("Play_FxSound");
		    Application.OpenURL("https://play.google.com/store/apps/developer?id=com.selronixs.jungle.sniper.hunting.animals");
		}
		// A music value of 1 draws the off-style button, and pressing it stores 0 and sends
		// Set_BackGround; a value of 0 does the reverse with Stop_Background.
		if(PlayerPrefs.GetInt("Music") == 1)
		{
			if(GUI.Button(new Rect(300,originalHeight/2+200,150,150),"",musicOffStyle))
			{
				PlayerPrefs.SetInt("Music",0);
				sound.SendMessage("Set_BackGround");
				sound.SendMessage("Play_FxSound");
			}
		}
		if(PlayerPrefs.GetInt("Music") == 0)
		{
			if(GUI.Button(new Rect(300,originalHeight/2+200,150,150),"",musicOnStyle))
			{
				PlayerPrefs.SetInt("Music",1);
				sound.SendMessage("Stop_Background");
				sound.SendMessage("Play_FxSound");
			}
		}
		// Turning effects off plays the click sound, while turning them back on sends nothing to
		// Sound.
		if(PlayerPrefs.GetInt("FX") == 1)
		{
			if(GUI.Button(new Rect(460,originalHeight/2+200,150,150),"",soundOffStyle))
			{
				PlayerPrefs.SetInt("FX",0);
				sound.SendMessage("Play_FxSound");
			}
		}
		if(PlayerPrefs.GetInt("FX") == 0)
		{
			if(GUI.Button(new Rect(460,originalHeight/2+200,150,150),"",soundOnStyle))
			{
				PlayerPrefs.SetInt("FX",1);
			}
		}
		
		// restore matrix before returning
		GUI.matrix = svMat;
	}

}
