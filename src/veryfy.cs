using UnityEngine;

public class veryfy : MonoBehaviour {
	
	public int roomLabel;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "Player"){
			// Assumes a parent holding a BackgroundChanger; the label becomes its activeRoom.
			transform.parent.GetComponent<BackgroundChanger>().activeRoom = roomLabel;
		}
	}
}
