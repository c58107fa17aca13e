/*
 * Keeps the object on the active terrain surface each frame and plays one of four animations
 * chosen by the inspector value number, from 0 to 3. Any other value makes no Play call.
 */
using UnityEngine;

public class Tiger_Idle : MonoBehaviour {
	public float number;
	void Start () {
	}
	
	void Update () {
			Vector3 tempVect = transform.position;
			float Ypoint = transform.localScale.y/20;
			transform.position = new Vector3(tempVect.x, Terrain.activeTerrain.SampleHeight(tempVect) + Ypoint, tempVect.z);
			if(number == 0)
			{
				animation.Play("Clean");
			}
			else if(number == 1)
			{
				animation.Play("Eat");
			}
			else if(number == 2)
			{
				animation.Play("Hiss");
			}
			else if(number == 3)
			{
				animation.Play("Stealth_Idle");
			}
	}
}
