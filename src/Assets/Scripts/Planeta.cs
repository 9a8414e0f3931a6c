/*
 * Rotates a planet by random per-axis amounts each frame and tells the UniverseMap which collider,
 * if any, is under the mouse. Update runs the hover check before the rotation.
 */
using UnityEngine;

public class Planeta : MonoBehaviour {
    public UniverseMap universe;
    public int velocidadGiro;
    Ray ray;
    RaycastHit hit;

    public bool conquered;
    public float atmosfera, escudo, torresDefensa, spaceships, army;
    public float puntosDefensaTorres, puntosDefensaNaves, puntosDefensaArmy;
    public float puntosAtaqueTorres, puntosAtaqueNaves, puntosAtaqueArmy;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        comprobarMouseHover();
		girar();
	}

    void comprobarMouseHover() {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Any collider hit is reported by name, not only this planet's, so each Planeta instance
        // sends the same hover or exit call every frame.
        if (Physics.Raycast(ray, out hit) && hit.collider != null) {
            universe.planetaMouseHover(hit.collider.name);
        } else {
            universe.planetaMouseExit();
        }
    }

	void girar() {
		// Integer Random.Range excludes its upper bound, so with velocidadGiro 5 each axis turns 1
		// to 4 degrees per second.
		transform.Rotate(new Vector3(Random.Range(1, velocidadGiro), Random.Range(1, velocidadGiro), Random.Range(1, velocidadGiro)) * Time.deltaTime, Space.Self);
	}
}
