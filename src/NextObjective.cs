/*
 * Pages through the animal choices: the Next and Previous buttons move the shared index
 * SelectGameMode.selectedObject within 0 to MainMenu.totalMission-1, and Update shows only the
 * matching one of four preview objects. Play loads LevelOnMap with that index still set, and Back
 * returns to the main menu. The upper bound relies on MainMenu.Start having set totalMission
 * earlier; if it is still 0, Next never appears.
 */
using UnityEngine;

public class NextObjective : MonoBehaviour {

	Vector3 scale;
	GUISkin skin;
	 
	public GUIStyle stylebackGround;
	public GUIStyle btnNext;
	public GUIStyle btnPrevious;
	public GUIStyle btnPlay;
	public GUIStyle btnBack;
	public GameObject[] objects;
	Sound sound;
	 
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	void Start()
	{
		 
		sound = FindObjectOfType(typeof(Sound)) as Sound;
		// Each load of this screen starts again from the first animal.
		SelectGameMode.selectedObject = 0;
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
		
		GUI.Box(new Rect(originalWidth-695,70,695,99),"",stylebackGround);
			// With totalMission 4, Next is drawn only for indices 0 to 2, so presses can reach at
			// most 3.
			if(SelectGameMode.selectedObject < MainMenu.totalMission-1)
			{
				if( GUI.Button(new Rect(originalWidth/2+330,290,87,140),"",btnNext))
				 {
					if(SelectGameMode.selectedObject >= 0 && SelectGameMode.selectedObject < MainMenu.totalMission)
					{
					SelectGameMode.selectedObject += 1;
					sound.SendMessage("Play_FxSound");
					}
					Debug.Log("Select :"+SelectGameMode.selectedObject);
				}
			}
			 
			if(SelectGameMode.selectedObject > 0)
			{
				if( GUI.Button(new Rect(80,290,87,140),"",btnPrevious))
				{
					if(SelectGameMode.selectedObject > 0)
					{
					SelectGameMode.selectedObject -=1;
					sound.SendMessage("Play_FxSound");
					}
				}
			}
		
			if( GUI.Button(new Rect(originalWidth-200,originalHeight/2+250,180,105),"",btnPlay))
			{
				sound.SendMessage("Play_FxSound");
				// selectedObject is static, so the loaded level still sees the chosen index.
				Application.LoadLevel("LevelOnMap");
			}
		
			if( GUI.Button(new Rect(40,originalHeight/2+240,108,81),"",btnBack))
			{
				sound.SendMessage("Play_FxSound");
				Application.LoadLevel("Main Menu");
			} 
		
		GUI.matrix = svMat;
	}
	void Update()
	{
		// objects needs at least four entries; an index outside 0 to 3 leaves every preview as it
		// was.
		if(SelectGameMode.selectedObject == 0)
		{
			objects[0].gameObject.SetActive(true);
			objects[1].gameObject.SetActive(false);
			objects[2].gameObject.SetActive(false);
			objects[3].gameObject.SetActive(false);
		}
		else if(SelectGameMode.selectedObject == 1)
		{
			objects[0].gameObject.SetActive(false);
			objects[1].gameObject.SetActive(true);
			objects[2].gameObject.SetActive(false);
			objects[3].gameObject.SetActive(false);
		}
		else if(SelectGameMode.selectedObject == 2)
		{
			objects[0].gameObject.SetActive(false);
			objects[1].gameObject.SetActive(false);
			objects[2].gameObject.SetActive(true);
			objects[3].gameObject.SetActive(false);
		}
		else if(SelectGameMode.selectedObject == 3)
		{
			objects[0].gameObject.SetActive(false);
			objects[1].gameObject.SetActive(false);
			objects[2].gameObject.SetActive(false);
			objects[3].gameObject.SetActive(true);
		}
	}
}
