using UnityEngine;

public class MoveCamera : MonoBehaviour {

	public Transform camera;
	private bool touched;
	private int count;

	void Start () {
	}
	

	void Update () {
		if (touched) {
			// The blend factor grows by 0.01 per frame, reaching 1 after 100 frames, so the glide
			// ends on the fixed spot.
			camera.transform.position = Vector3.Lerp(camera.transform.position, new Vector3(2.01896F,-1.669785F,-10), count++ / 100f);
		}
	}
	
	/// <summary>
	/// Uses the 2D trigger callback, as the hero moves by 2D physics.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other){
		if (other.tag == "Player") {
			touched = true;
		}
	}
}
