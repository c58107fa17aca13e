/*
 * Draws the mode-selection screen in a 1024×768 layout scaled to the window. It records the chosen
 * mode in MainMenu.IsEndLessMode before loading that mode's scene.
 */
using UnityEngine;

public class SelectGameMode : MonoBehaviour {

	Vector3 scale;
	GUISkin skin;
	 
	public GUIStyle stylebackGround;
	public GUIStyle btnEndLessMode;
	public GUIStyle btnObjectiveMode;
	public GUIStyle btnBack;
	
	public GUIStyle btnstyle;
	
	public static bool vol = true;
	
	public Texture volumeOn;
	public Texture volumeOff;
	Texture volume;
	
	/// <summary>
	/// Shared index of the chosen animal; NextObjective resets and pages it, and SelectedBore sets
	/// it to 1.
	/// </summary>
	public static int selectedObject;
	
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	
	void OnGUI ()
	{
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		
		// backup and cache our current matrix
		var svMat = GUI.matrix;
		
		// scale our GUI
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		GUI.Box(new Rect(700,0,originalWidth-700,originalHeight),"",stylebackGround);
		if( GUI.Button(new Rect(originalWidth/2+280,originalHeight/2-10,100,55),"",btnEndLessMode))
		{
			// Written before LoadLevel; static fields keep their values across the scene change.
			MainMenu.IsEndLessMode = true;
			Application.LoadLevel("EndLessScene");
		}
		if( GUI.Button(new Rect(originalWidth-255,originalHeight/2+100,250,55),"",btnObjectiveMode))
		{
			MainMenu.IsEndLessMode = false;
			Application.LoadLevel("SelectObjective");
		}
		if( GUI.Button(new Rect(originalWidth/2+272,originalHeight/2+220,100,55),"",btnBack))
		{
			// Back changes neither IsEndLessMode nor selectedObject.
			Application.LoadLevel("Main Menu");
		}
		 
		// restore matrix before returning
		GUI.matrix = svMat;
	}
}
