/*
 * Walks the object between four assigned targets in random order on the active terrain, playing
 * Walk and turning only about the vertical axis while more than 5 units from the current target.
 * Inside 5 units it draws a new index from 0 to 3. If the same target comes up again, the object
 * waits and redraws each frame until a different one is drawn.
 */
using UnityEngine;

public class Panther_Walk : MonoBehaviour {
	public Transform target0;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public float distance;
	bool isAttacking;
 	float number; 
	public float moveSpeed = 3.0f;
	public float walkSpeed = 1.0f;
	public float runSpeed = 7.0f;
	public float rotationSpeed = 3.0f;
	void Start () {
		// Int arguments exclude the upper bound, giving 0 to 3.
		number = Random.Range(0, 4);
	}
	
	void Update () {
		Vector3 tempVect = transform.position;
		// Lift is a twentieth of the height scale: localScale.y 40 puts the object 2 units above
		// the sampled ground.
		float Ypoint = transform.localScale.y/20;
		transform.position = new Vector3(tempVect.x, Terrain.activeTerrain.SampleHeight(tempVect) + Ypoint, tempVect.z);
		if(number == 0)
		{
			// The 5-unit check uses full 3D distance, measured after the height snap.
			distance = (target0.position - transform.position).magnitude;
			if(distance > 5)
			{
				animation.Play("Walk");
				Vector3 targetVect = target0.position - transform.position;
				// Zeroing y keeps LookRotation level, so the body yaws without pitching.
				targetVect.y = 0;
				// With the default rotationSpeed 3 at 60 fps, each frame closes 5% of the
				// remaining turn.
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetVect), rotationSpeed*Time.deltaTime);
				// With the default walkSpeed 1 it covers one unit per second along its turned
				// forward axis, so the path curves.
				transform.position += transform.forward * walkSpeed * Time.deltaTime;			
			}
			if(distance < 5)
				number = Random.Range(0, 4);
		}
		// Separate ifs: an index drawn above is handled in this frame if it is higher.
		if(number == 1)
		{
			distance = (target1.position - transform.position).magnitude;
			if(distance > 5)
			{
				animation.Play("Walk");
				Vector3 targetVect = target1.position - transform.position;
				targetVect.y = 0;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetVect), rotationSpeed*Time.deltaTime);
				transform.position += transform.forward * walkSpeed * Time.deltaTime;			
			}
			if(distance < 5)
				number = Random.Range(0, 4);
		}
		if(number == 2)
		{
			distance = (target2.position - transform.position).magnitude;
			if(distance > 5)
			{
				animation.Play("Walk");
				Vector3 targetVect = target2.position - transform.position;
				targetVect.y = 0;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetVect), rotationSpeed*Time.deltaTime);
				transform.position += transform.forward * walkSpeed * Time.deltaTime;			
			}
			if(distance < 5)
				number = Random.Range(0, 4);
		}
		if(number == 3)
		{
			distance = (target3.position - transform.position).magnitude;
			if(distance > 5)
			{
				animation.Play("Walk");
				Vector3 targetVect = target3.position - transform.position;
				targetVect.y = 0;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetVect), rotationSpeed*Time.deltaTime);
				transform.position += transform.forward * walkSpeed * Time.deltaTime;			
			}
			// Block 3 comes last, so an index drawn here waits until the next frame.
			if(distance < 5)
				number = Random.Range(0, 4);
		}
	}
}
