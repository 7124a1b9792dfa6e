using UnityEngine;

public class bgScroll : MonoBehaviour {
	public float scrollSpeed;
	public float tileSize = 18.0f;
	private Vector3 startPosition;

	// Use this for initialization
	void Start () {
		startPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Repeat wraps the offset into 0..tileSize. For example, speed 1, tile 18 and time 20 give
		// 2, so the background snaps back one tile at a time.
		float newPosition = Mathf.Repeat(Time.time * scrollSpeed, tileSize);
		transform.position = startPosition + Vector3.left * newPosition;
	}
}
