/*
 * Runs one timed research task. A coroutine adds 0.1 points every tenth of a second and fills the
 * orange image with the fraction done. When the target is reached it shows the check mark, may
 * play a sound, and sets the matching static flag on Investigacion. Calling resetearReserch clears
 * progress so it can run again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class BotonInvestigacion : MonoBehaviour
{
    IdleUniverse game;
    public Image orange;
    public GameObject check;
	public bool sonar;

    public float progresoInvestigacion;
    public float puntosNecesarios;
    public float puntos;
    public bool investigando;

    private void Awake()
    {
        game = IdleUniverse.idleUniverse;
    }

    public IEnumerator investigar (string inv)
    {
        game = IdleUniverse.idleUniverse;
        investigando = true;
		// A target of 1 is treated as a one-click research, so the sound is turned off.
		if (puntosNecesarios == 1f) {
			sonar = false; //si es un click, no sonamos
		}
        // For example, a target of 3 takes about 30 ticks, or roughly three seconds.
        while (puntos < puntosNecesarios)
        {
            yield return new WaitForSeconds(0.1f);
            puntos += 0.1f;
            progresoInvestigacion = puntos / puntosNecesarios;
            orange.fillAmount = progresoInvestigacion;
        }
        check.SetActive(true);
        investigando = false;
		if (sonar) {
			game.snd.playSound ("skill");
		}

        // A name with no matching case sets no flag.
        switch (inv) {
            case "field" :
                Investigacion._field = true;
                break;
            case "rascacielos":
                Investigacion._rascacielos = true;
                break;
            case "spacetrip":
                Investigacion._spacetrip = true;
                break;
            case "hypertravel":
                Investigacion._hypertravel = true;
                break;
            case "war":
                Investigacion._war = true;
                break;
            case "derrick":
                Investigacion._derrick = true;
                break;
            case "ruleta":
                Investigacion._ruleta = true;
                break;
            case "destruir":
                Investigacion._destruir = true;
                break;
        }
    }

    public void resetearReserch ()
    {
		investigando = false;
		sonar = true;
        // Points must be cleared, or a rerun would skip the loop and finish at once.
        puntos = 0;
        progresoInvestigacion = 0f;
		orange.fillAmount = progresoInvestigacion;
        check.SetActive(false);
    }

}
