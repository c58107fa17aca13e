/*
 * Runs the object between four assigned targets in random order. Each frame it rests the object on
 * the active terrain, plays run, turns part of the way toward the current target and steps
 * forward. Within distanceFromPoint of the target it draws a fresh index from 0 to 3, which can
 * repeat the current one.
 */
using UnityEngine;

public class Rabbit_Walk : MonoBehaviour {
	public Transform target0;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	float distance;
	bool isAttacking;
 	float number; 
	public float walkSpeed = 1.0f;
	public float rotationSpeed = 3.0f;
	public float distanceFromPoint = 1;
	void Start () {
		// Int arguments exclude the upper bound, so the index is 0, 1, 2 or 3 and compares exactly
		// with the float checks.
		number = Random.Range(0, 4);
	}
	
	void Update () {
		Vector3 tempVect = transform.position;
		// Lift is one eightieth of the height scale: localScale.y 40 gives 0.5 units.
		float Ypoint = transform.localScale.y/80;
		transform.position = new Vector3(tempVect.x, Terrain.activeTerrain.SampleHeight(tempVect) + Ypoint, tempVect.z);
		// These are separate ifs: reaching target 0 and drawing 3 runs block 3 in the same frame.
		if(number == 0)
		{
			distance = (target0.position - transform.position).magnitude;
			if(distance > distanceFromPoint)
			{
				animation.Play("run");
				// The vertical part is kept, so the turn can also pitch toward a higher or lower
				// target.
				Vector3 targetVect = target0.position - transform.position;
				// With the default rotationSpeed 3 at 60 fps, the fraction 0.05 closes 5% of the
				// remaining angle per frame.
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetVect), rotationSpeed*Time.deltaTime);
				// Moves along the turned forward axis at walkSpeed units per second, so the path
				// bends toward the target.
				transform.position += transform.forward * walkSpeed * Time.deltaTime;			
			}
			if(distance < distanceFromPoint)
				 number = Random.Range(0, 4);
		}
		if(number == 1)
		{
			distance = (target1.position - transform.position).magnitude;
			if(distance > distanceFromPoint)
			{
				animation.Play("run");
				Vector3 targetVect = target1.position - transform.position;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetVect), rotationSpeed*Time.deltaTime);
				transform.position += transform.forward * walkSpeed * Time.deltaTime;			
			}
			if(distance < distanceFromPoint)
				 number = Random.Range(0, 4);
		}
		if(number == 2)
		{
			distance = (target2.position - transform.position).magnitude;
			if(distance > distanceFromPoint)
			{
				animation.Play("run");
				Vector3 targetVect = target2.position - transform.position;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetVect), rotationSpeed*Time.deltaTime);
				transform.position += transform.forward * walkSpeed * Time.deltaTime;			
			}
			if(distance < distanceFromPoint)
				 number = Random.Range(0, 4);
		}
		if(number == 3)
		{
			distance = (target3.position - transform.position).magnitude;
			if(distance > distanceFromPoint)
			{
				animation.Play("run");
				Vector3 targetVect = target3.position - transform.position;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetVect), rotationSpeed*Time.deltaTime);
				transform.position += transform.forward * walkSpeed * Time.deltaTime;			
			}
			// Block 3 is last, so an index drawn here is first used on the next frame.
			if(distance < distanceFromPoint)
				 number = Random.Range(0, 4);
		}
	}
}
