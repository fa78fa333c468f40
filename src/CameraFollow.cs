using UnityEngine;

/// <summary>
/// Holds no behaviour; the camera is moved by MoveCamera instead.
/// </summary>
public class CameraFollow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
