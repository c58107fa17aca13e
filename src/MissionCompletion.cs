/*
 * Counts Enemy-tagged objects each frame. Once waitforLoading has waited 0.1 s and set start, a
 * count of zero sets Controller.gameOver and IsMissionComplete; any other count clears
 * IsMissionComplete.
 */
using UnityEngine;
using System.Collections;
public class MissionCompletion : MonoBehaviour {

	Vector3 scale; 
	
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	
	int noOfEnemy = 0;
	public static int TotalEnemy;
	public Texture bgMissionCompleteTexture;
	public GUIStyle emptystyle;
	
	
	public static bool IsMissionComplete;
	
	bool start = false; 
	public static bool checkEnemy;
	
	void Start () {
		checkEnemy = false;
		start = false;
	}
	
	void Update () {
		
		noOfEnemy = GameObject.FindGameObjectsWithTag("Enemy").Length;	
		if(start == false)
		{
			// This is started again each frame until the first run sets start, so several runs can
			// be pending. TotalEnemy takes the count at that moment unless checkEnemy is set.
			StartCoroutine("waitforLoading");
		}
		if(noOfEnemy == 0 && start == true)
		{
			Debug.Log("Enemy Left :"+noOfEnemy);
			Controller.gameOver = true;
			IsMissionComplete = true;
		}
		
		else
		{
			IsMissionComplete = false;
		}
		
		
	}
	public IEnumerator waitforLoading()
	{
		yield return new WaitForSeconds(0.1f);
		if(checkEnemy == false)
		{
			TotalEnemy = noOfEnemy;
			Debug.Log("Enemy Total :"+TotalEnemy);
		}
		start = true;
	}
}
