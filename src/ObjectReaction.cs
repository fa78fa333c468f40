using UnityEngine;


//Esse Script vai controlar qual será a função de cada item
//Ou seja, qual a ação ao usar o item


public class ObjectReaction : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Verifica se o Mouse está por cima do objeto e se
	//acontenceu um clique do mouse, pode ser que não seja a melhor
	//forma de fazer isso...
	void OnMouseOver(){
		// Looks up "MenuMaster" on every hovered frame; the item is removed only on a left click
		// while the menu is closed.
		if(Input.GetMouseButtonDown(0) && !GameObject.Find("MenuMaster").GetComponent<MenuController>().getOnMenu()){
			Destroy(this.gameObject);
		}
	}
}
