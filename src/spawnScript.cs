/*
 * Starting from Start, spawns a random prefab from obstaclePrefab near this object's position
 * every 2.5 seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class spawnScript : MonoBehaviour {

	private Vector3 spawnPosition;
	public List<Transform> obstaclePrefab = new List<Transform>();
	// Use this for initialization
	void Start () {
		spawnPosition = transform.position;
		MakeObstacle();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void MakeObstacle(){
		// The offset places the obstacle between 1.5 below and 3.2 above the spawner, at z -5.
		Vector3 newspawn = new Vector3(0, Random.Range(-1.5f, 3.2f), -5);
		Instantiate(obstaclePrefab[Random.Range(0, obstaclePrefab.Count)], spawnPosition + newspawn, Quaternion.identity);
		Invoke("MakeObstacle", 2.5f);
	}
}
