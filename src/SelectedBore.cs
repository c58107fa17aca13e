/*
 * Any left mouse press, wherever it lands, sets the shared selection index to 1.
 */
using UnityEngine;

public class SelectedBore : MonoBehaviour {
	
	void Start () 
	{
	
	}
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			SelectGameMode.selectedObject = 1;
		}
	}
}
