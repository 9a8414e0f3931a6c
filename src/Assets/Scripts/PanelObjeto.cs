/*
 * Applies one of three rewards to the shared IdleUniverse game state when a trade is chosen. It
 * then removes this panel and its entry from the Objetos list.
 */
using UnityEngine.UI;
using UnityEngine;

public class PanelObjeto : MonoBehaviour {
	IdleUniverse game;
	public GameObject btnObj;
	Objetos obj;
	public Text texto;
	public int index;

	void Start () {
        game = IdleUniverse.idleUniverse;


		btnObj = GameObject.Find ("btnObjetos");
		obj = btnObj.GetComponent<Objetos> ();

	}
	

	public void tradeObjecto(int tipoTrade) {
		// Any tipoTrade outside 0 to 2 grants nothing but still removes the panel.
		switch (tipoTrade) {
		case 0: 
			game.nivel.nivel += 50;
			game.nivel.addXP (1);
			break;
		case 1: 
			game.carbono += 1000000000;
			game.primalCores += 1000000000;
			break;
		case 2: 
			game.terraScore += 10000;
			break;
		}
		
		// Destroy takes effect at the end of the frame, so the list updates below still run.
		Destroy (gameObject);
		obj.borrarObjeto (index);
		obj.refreshList ();
	}
}
