/*
 * On a left click, casts a ray from the main camera through the cursor and loads LevelOnMap when
 * the nearest object hit is named LoadMapTrigger.
 */
using UnityEngine;

public class SelectObjective : MonoBehaviour
{
	GameObject clickedGmObj = null;
	void Start ()
	{
	
	}
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			clickedGmObj = GetClickedGameObject ();
			if(clickedGmObj != null && clickedGmObj.name == "LoadMapTrigger")
			{
				Application.LoadLevel("LevelOnMap");
			}
		}
	}

	GameObject GetClickedGameObject ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit, Mathf.Infinity)) 
		{
			return hit.transform.gameObject;
		}
		return null;
	}
}
