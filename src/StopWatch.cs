/*
 * Draws a countdown of TotalMints minutes, measured from Awake, in a 1024×768 layout scaled to the
 * window. It switches to the danger style in the last 30 seconds and sets Controller.gameOver once
 * when time runs out.
 */
using UnityEngine;

public class StopWatch : MonoBehaviour
{

	public Texture timerTexture;
	Vector3 scale;
	public GUIStyle def;
	public GUIStyle danger;
	
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	
	private float startTime;
	private string textTime;
	private float guiTime;
	public float Mints;
	public float Seconds;
	public float TotalMints = 2;
	 
	bool TimerStopOnce = false;
	void Awake ()
	{
		TimerStopOnce = false;
		startTime = Time.time;
	}
	void OnGUI ()
	{
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		
		// backup and cache our current matrix
		var svMat = GUI.matrix;
		
		// scale our GUI
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		GUI.DrawTexture(new Rect(originalWidth-295,70,301,82),timerTexture);
		// Time.time is fixed within a frame, so repeated OnGUI calls in that frame all show the
		// same value.
		guiTime = Time.time - startTime;
		int elapsedMinutes = (int) (guiTime / 60);
		int elapsedSeconds = (int)(guiTime % 60);
		if(guiTime < TotalMints*60)
		{
			// With TotalMints 2, after 30 s this shows 01:29, and after 70 s 00:49.
			Mints = TotalMints - 1 - elapsedMinutes;
			Seconds = 59-elapsedSeconds;
		}
		else
		{
			Mints = 0;
			Seconds = 0;
			// TimerStopOnce stops gameOver from being set again on later GUI passes.
			if(TimerStopOnce == false)
			{
				Controller.gameOver = true;
				TimerStopOnce = true;
			}
		}
		// The {0:00} format pads to two digits, so 5 seconds prints as 05.
		textTime = string.Format("{0:00}:{1:00}",Mints,Seconds);
		if(Mints == 0 && Seconds < 30)
		{
			GUI.Label(new Rect(originalWidth-185,55,320,80),textTime,danger);
		}
		else
		{
			GUI.Label(new Rect(originalWidth-185,55,320,80),textTime,def);
		}
		// restore matrix before returning
		GUI.matrix = svMat;
	}
}
