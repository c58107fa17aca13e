/*
 * Walks the object between four assigned targets in random order on the active terrain, playing
 * the Walk animation and turning only about the vertical axis while more than 5 units from the
 * current target. Inside 5 units it draws a new index from 0 to 3. If that is the same target, the
 * object stays put and redraws each frame until a different one comes up.
 */
using UnityEngine;

public class Lion_Walk : MonoBehaviour {
	public Transform target0;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	float distance;
	bool isAttacking;
 	float number; 
	public float moveSpeed;
	public float walkSpeed;
	public float runSpeed;
	public float rotationSpeed;
	void Start () {
		// Int arguments exclude the upper bound, giving 0 to 3.
		number = Random.Range(0, 4);
	}
	
	void Update () {
		Vector3  tempVect = transform.position;
		// Lift above the ground is a twentieth of the height scale: localScale.y 40 gives 2 units.
		float Ypoint = transform.localScale.y/20;
		transform.position = new Vector3(tempVect.x, Terrain.activeTerrain.SampleHeight(tempVect) + Ypoint, tempVect.z);
		if(number == 0)
		{
			// The 5-unit check uses full 3D distance, taken after the height snap, while the turn
			// below ignores height.
			distance = (target0.position - transform.position).magnitude;
			if(distance > 5)
			{
				animation.Play("Walk");				
				Vector3 targetVect = target0.position - transform.position;
				// Zeroing y keeps LookRotation level, so the body yaws toward the target without
				// pitching.
				targetVect.y = 0;
				// With rotationSpeed 3 at 60 fps the fraction is 0.05, closing 5% of the remaining
				// turn per frame.
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetVect), rotationSpeed*Time.deltaTime);
				// Steps along the turned forward axis at walkSpeed units per second, so the path
				// curves toward the target.
				transform.position += transform.forward * walkSpeed * Time.deltaTime;			
			}
			if(distance < 5)
				 number = Random.Range(0, 4);
		}
		// Separate ifs: an index drawn in an earlier block is handled in this frame if it is
		// higher.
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
			// Block 3 comes last, so an index drawn here is first acted on in the next frame.
			if(distance < 5)
				 number = Random.Range(0, 4);
		}
	}
}
