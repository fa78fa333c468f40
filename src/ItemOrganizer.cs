using UnityEngine;


//Esse script controla os items dos buttons do Menu


public class ItemOrganizer : MonoBehaviour {

	/// <summary>
	/// Filled in the Inspector; no code here reads the array.
	/// </summary>
	public Transform[] inventory;

	void Start () {
	}
	

	void Update () {
	
	}
}
