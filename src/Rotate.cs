using UnityEngine;

public class Rotate : MonoBehaviour {

	public Transform target;
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Facing the target before moving sideways makes the object circle it at a rate of one
		// unit per second.
		transform.LookAt(target);
		
		transform.Translate(Vector3.right * Time.deltaTime);
	}
}
