/*
 * Runs endless waves. Each frame it counts the active Enemy-tagged objects, and when none remain
 * it shows a three-second WAVE banner and activates the next slice of the ZombieActivation pool.
 * Kill totals are statics, and the best is saved to PlayerPrefs under BestHunt whenever the
 * current count passes it.
 */
using UnityEngine;
using System.Collections;

public class SpawnStags : MonoBehaviour {
     
	public GameObject[] ZombieActivation;
	
	public Vector3 scale;
	
	public int NumberEnemies;
	public int WaveNumber;
	public bool NewWave;
    public int waveCount;
    public GameObject heart;
 	public Vector3 position;
   public bool wavetext;
   public int wave;
   public GUIStyle lablestyle;
   public GUIStyle def;
	
	public static int enemykilled;
	public static int bestkilled;
	public static int enemyInThisWaveWaveKilled;
	
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	
    void Start()
    {
	    enemykilled = 0;
		// Best score is saved under "BestHunt", which the main menu shows.
		bestkilled = PlayerPrefs.GetInt("BestHunt", 0);
		if(enemykilled >bestkilled)
		{
		bestkilled = enemykilled;
		}
        WaveNumber = 0;
        waveCount = 0;
        wave = 0;
        NewWave = false;
        wavetext = false;

    }

	void Update () 
	{
		if(enemykilled >bestkilled)
		{
		bestkilled = enemykilled;
        PlayerPrefs.SetInt("BestHunt", bestkilled);
		}
		// FindGameObjectsWithTag finds only active objects, so enemies that are switched off or
		// destroyed drop out of the count.
		NumberEnemies = GameObject.FindGameObjectsWithTag("Enemy").Length;	
		
		if(NumberEnemies <= 0)
		{
			NewWave = true;
			NumberEnemies = 0;
			// This starts on each frame with zero enemies, and each run shows the banner for 3
			// seconds.
			StartCoroutine(wavewait());
		
		}  
		if(NumberEnemies == 0 && NewWave)
		{ 
            enemyInThisWaveWaveKilled = 0;
          
            waveCount += 1;
			 // WaveNumber is a running total: waveCount 1 to 5 gives 2, 6, 12, 20 and 30.
			 WaveNumber += 2*waveCount;
			SpawnEnemies();
		}
        // At wave 5 the count is zeroed for the rest of this frame, so the HUD shows 0 as the
        // total and NewWave is not cleared below.
        if (waveCount == 5)
        {
            NumberEnemies = 0;
        }
		if(NumberEnemies > 0)
		{
			NewWave = false;
		}
			
	}
	void SpawnEnemies()
	{
        // Activates indices from enemykilled to WaveNumber-1: after 2 kills, wave 2 turns on
        // indices 2 to 5. The array needs at least WaveNumber entries.
        for (int i = enemykilled; i < WaveNumber; i++)
        {
            ZombieActivation[i].SetActive(true);
        }
        NewWave = false;
	}
	void OnGUI()
	{
		
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1; 
		
		// backup and cache our current matrix
		var svMat = GUI.matrix;

		// scale our GUI
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			
			
	    if (wavetext){ GUI.Label(new Rect(originalWidth / 2 - 200, originalHeight / 2 - 100, 400, 200), "WAVE " + waveCount, def); }

        GUI.Box(new Rect(10, 210, 200, 60), " ");
        GUI.Label(new Rect(10, 140, 100, 100), "Best", lablestyle);
        GUI.Label(new Rect(15, 400, 200, 60),bestkilled.ToString(), lablestyle);
        GUI.Box(new Rect(10, 340, 200, 60), " ");
        GUI.Label(new Rect(20, 270, 150, 100), "Current", lablestyle);
        GUI.Label(new Rect(15, 340, 200, 60), enemykilled.ToString(), lablestyle);
		// Shows kills in this wave over the live enemy count.
		GUI.Label(new Rect(65, 470, 200, 60), enemyInThisWaveWaveKilled+"/"+NumberEnemies, lablestyle);
		
		// restore matrix before returning
		GUI.matrix = svMat;
	}
	IEnumerator wavewait()
	{
		wavetext = true;
		 yield return new WaitForSeconds(3);
	wavetext = false;
	}

}
