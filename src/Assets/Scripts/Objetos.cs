/*
 * Keeps a list of found objects, each holding a text, and shows it as a column of panels under
 * listaObjetos. Start takes the shared game and asks SaveLoad to load saved objects, which come
 * back one by one through crearObjetoGuardado. crearObjeto adds a random name and raises the
 * game's uniqueObjects count, while borrarObjeto removes by index and lowers it; both rewrite the
 * game's texts.
 */
using System.Collections.Generic;
using UnityEngine;

public class Objetos : MonoBehaviour {
	IdleUniverse game;
	public GameObject panelObjeto;
	public GameObject listaObjetos;

	/// <summary>
	/// Static, so one list is shared by every Objetos component and outlives any one of them.
	/// </summary>
	public static List<Objeto> objectList = new List<Objeto> ();

	private static string[] NOMBRES = { "Ancient Alien Skull", "Crystal of Xtarion", "Lost Probe", "Golden Asteroid", "Frozen Comet Core", "Black Hole Fragment" };

	public class Objeto {
		public string texto;

		public Objeto (string texto) {
			this.texto = texto;
		}
	}

	void Start () {
		game = IdleUniverse.idleUniverse;
		game.GetComponent<SaveLoad> ().loadObjetos ();
	}

	public void crearObjeto () {
		objectList.Add (new Objeto (NOMBRES [Random.Range (0, NOMBRES.Length)]));
		game.uniqueObjects++;
		game.escribirTextos ();
		refreshList ();
	}

	public void crearObjetoGuardado (string texto) {
		// An empty saved text adds nothing, and this path never changes uniqueObjects.
		if (texto != string.Empty) {
			objectList.Add (new Objeto (texto));
		}
	}

	public void borrarObjeto (int index) {
		objectList.RemoveAt (index);
		game.uniqueObjects--;
		game.escribirTextos ();
	}

	public void refreshList () {
		foreach (Transform child in listaObjetos.transform) {
			Destroy (child.gameObject);
		}
		for (int i = 0; i < objectList.Count; i++) {
			GameObject panel = Instantiate (panelObjeto);
			panel.GetComponent<PanelObjeto> ().texto.text = objectList [i].texto;
			// Each panel keeps its position in objectList, set afresh on every rebuild.
			panel.GetComponent<PanelObjeto> ().index = i;
			panel.transform.SetParent (listaObjetos.transform);
		}
	}

	public void abrirPantalla () {
		game.pantallaObjetos.SetActive (true);
		game.btnCerrarPantallaObjetos.SetActive (true);
		refreshList ();
	}
}
