using UnityEngine;

public class GameSettings : MonoBehaviour {
	/// <summary>
	/// Every obstacle copies fGSpeed in its Start, so a change applies only to obstacles spawned
	/// afterwards.
	/// </summary>
	public static float fGSpeed = 4.0f;
	public static float bGSpeed = 1.0f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
