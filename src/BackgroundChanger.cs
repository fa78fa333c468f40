/*
 * At start, walks every SpriteRenderer beneath this object and, matching exact child names, leaves
 * only the aDark sprite visible and hides the five other named backdrop variants; children with
 * other names keep their state.
 */
using UnityEngine;

public class BackgroundChanger : MonoBehaviour {

	/// <summary>
	/// Room number set by a veryfy trigger child when the player enters it.
	/// </summary>
	public int activeRoom;
	public bool lanterna;
	public bool disjuntor;
	private int lastActiveRoom;
	private bool lastLanterna;
	private bool lastDisjuntor;
	private bool lastIsChild;

	public KeyCode transButton;

	public GameObject player;
	private PlayerController pc;
	public bool isChild = true;

	// Use this for initialization
	void Start () {
                // GetComponentsInChildren also returns this object's own renderer and, by default,
                // skips inactive children.
                SpriteRenderer[] children = GetComponentsInChildren<SpriteRenderer> ();

                for (int i = 0; i < children.Length; i++) {
			if (children[i].name == "aDark"){
				children[i].GetComponent<SpriteRenderer>().enabled = true;
			}
			if (children[i].name == "aLight"){
				children[i].GetComponent<SpriteRenderer>().enabled = false;
			}
			if (children[i].name == "aBlurry"){
				children[i].GetComponent<SpriteRenderer>().enabled = false;
			}
			if (children[i].name == "cDark"){
				children[i].GetComponent<SpriteRenderer>().enabled = false;
			}
			if (children[i].name == "cLight"){
				children[i].GetComponent<SpriteRenderer>().enabled = false;
			}
			if (children[i].name == "cBlurry"){
				children[i].GetComponent<SpriteRenderer>().enabled = false;
			}
                }
        
	}
	
	// Update is called once per frame
	void Update () {

	}
}
