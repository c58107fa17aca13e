/*
 * Walks the object between four assigned target transforms in random order. Each frame it first
 * rests the object on the active terrain, then, for the currently chosen target, plays the run
 * animation, turns part of the way toward it and steps forward. Coming within distanceFromPoint of
 * that target draws a fresh index from 0 to 3, which may repeat the current one.
 */
using UnityEngine;

public class Boar_Run : MonoBehaviour {
	public Transform target0;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	float distance;
	bool isAttacking;
 	float number; 
	public float walkSpeed;
	public float rotationSpeed;
	public float distanceFromPoint = 1;
	void Start () {
		// With int arguments the upper bound is exclusive, so the index is 0, 1, 2 or 3 and
		// matches the float == checks exactly.
		number = Random.Range(0, 4);
	}
	
	void Update () {
		Vector3 tempVect = transform.position;
		// Lift above the ground is one eightieth of the height scale: localScale.y 40 gives 0.5
		// units.
		float Ypoint = transform.localScale.y/80;
		transform.position = new Vector3(tempVect.x, Terrain.activeTerrain.SampleHeight(tempVect) + Ypoint, tempVect.z);
		// These are separate ifs, not else-if: reaching target 0 and drawing 2 runs block 2 in
		// this same frame.
		if(number == 0)
		{
			distance = (target0.position - transform.position).magnitude;
			if(distance > distanceFromPoint)
			{
				animation.Play("run");
				// The vertical part is kept, so LookRotation can also tilt the body toward a
				// higher or lower target.
				Vector3 targetVect = target0.position - transform.position;
				// The Slerp fraction is rotationSpeed*deltaTime: 3 at 60 fps closes 5% of the
				// remaining angle per frame.
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetVect), rotationSpeed*Time.deltaTime);
				// Moves along the turned forward axis, not straight at the target, so the path
				// curves; speed is walkSpeed units per second.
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
		// Block 3 comes last, so an index drawn here is first acted on in the next frame.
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
			if(distance < distanceFromPoint)
				 number = Random.Range(0, 4);
		}
	}
}
