/*
 * Spawns one Objectman each time destroy is set, while totalenemy stays above zero; clearing
 * destroy afterwards limits it to one spawn per setting.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {

	public bool destroy;
	
	public GameObject Objectman;
	
	public float timeSpawn = 3.0f;
	private float lastSpawnTime;
	public int enemyCount ;
	public int totalenemy = 0;
	public int radiun = 0;
	
	public Transform target;
	
	public float speed;
	// Use this for initialization
	void Start () 
	{
		lastSpawnTime = Time.time;

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(totalenemy > 0 && destroy == true)
		{

			lastSpawnTime = Time.time ;
			totalenemy--;
			
			// The integer overload picks x from -500 to 499; y and z come from the spawner.
			Instantiate( Objectman, new Vector3( Random.Range(-500,500), transform.position.y, transform.position.z ), Quaternion.identity );	
			
			destroy = false;
		}

	}
}
