/*
 * Toggles an in-game menu on each press of the Jump button: opening disables the hero's
 * PlayerController and shows the MenuBox sprite and collider, and closing reverses all three.
 * Other scripts read the state through getOnMenu.
 */
using UnityEngine;


//Este script controla todo o sistema do Menú
//sem este script, nada acontece

public class MenuController : MonoBehaviour {

	private bool onMenu;
	public Transform[] itemsOwned;
	private GameObject menuBox;
	private GameObject caba;

	/// <summary>
	/// Both objects are found by name once, and the box starts hidden and unclickable, so the first
	/// Jump press opens it.
	/// </summary>
	void Start () {
		caba = GameObject.Find ("Hero");
		menuBox = GameObject.Find ("MenuBox");
		menuBox.GetComponent<SpriteRenderer>().enabled = false;
		menuBox.GetComponent<BoxCollider2D>().enabled = false;
	}

	void Update () {
		if(Input.GetButtonDown("Jump") && !onMenu){
			onMenu = true;
			caba.GetComponent<PlayerController>().enabled = false;
			menuBox.GetComponent<SpriteRenderer>().enabled = true;
			menuBox.GetComponent<BoxCollider2D>().enabled = true;
		}
		else if (Input.GetButtonDown("Jump") && onMenu) {
			onMenu = false;
			caba.GetComponent<PlayerController>().enabled = true;
			menuBox.GetComponent<SpriteRenderer>().enabled = false;
			menuBox.GetComponent<BoxCollider2D>().enabled = false;
		}
	}

	public bool getOnMenu () {
		return onMenu;
	}
}
