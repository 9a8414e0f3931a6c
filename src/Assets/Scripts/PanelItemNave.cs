/*
 * Forwards a collect for this panel's type, amount and panel number to the SpaceTrip component on
 * the object tagged BtnViajeEspacial.
 */
using UnityEngine.UI;
using UnityEngine;

public class PanelItemNave : MonoBehaviour {

	public Image icono;
	public Text texto, txtBtnCollect;
	public int tipo, nPanel;
	public float cantidad;
	
	// Use this for initialization
	void Start () {

	}
	
	public void collect() {
		GameObject.FindGameObjectWithTag("BtnViajeEspacial").GetComponent<SpaceTrip>().collect(tipo,cantidad,nPanel);
	}
}
