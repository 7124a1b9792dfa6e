/*
 * Removes this object when it exits a collider tagged "despawn"; touching the player calls
 * Debug.Break.
 */
using UnityEngine;

public class blocking : MonoBehaviour {

	void Update () {
		
	}

	void OnTriggerExit2D(Collider2D other){
		if (other.gameObject.tag == "despawn"){
			Destroy(gameObject);
		}
	}
	 
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Player"){
			Debug.Break();
		}	
	}

}
