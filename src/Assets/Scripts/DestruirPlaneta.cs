/*
 * Handles the planet destruction action. It checks carbon, primal cores and terraScore against
 * three Globals prices, then charges terraScore, raises planetasDestruidos and reports the count
 * to Kongregate. A timed animation follows and ends by closing the destroy screen. inicializar
 * puts the overlay images and warning text back to their hidden, empty state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DestruirPlaneta : MonoBehaviour
{
    IdleUniverse game;
    public Text txtAviso;
    public Image destruir1;
    public Image destruir2;
    public Image destruir_laser;
    public GameObject destruir;

    HyperTravel hyper;

    void Start()
    {
        game = IdleUniverse.idleUniverse;
        hyper = game.GetComponent<HyperTravel>();
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Hides the overlay images and clears the warning; the laser image is not touched here, so
    /// secuenciaDestruccion hides it itself.
    /// </summary>
    public void inicializar() {
        destruir.gameObject.SetActive(false);
        destruir1.gameObject.SetActive(false);
        destruir2.gameObject.SetActive(false);
        txtAviso.text = string.Empty;        
    }

    public void destruirPlaneta() {
        if (recursosSuficientes()) {
            ajustarParams();
            StartCoroutine("secuenciaDestruccion");
        }
        else {
            txtAviso.text = "Not enough resources";
        }
    }

    void ajustarParams() {
        hyper.eventoAceptarHyper(false);
        game.terraScore -= Globals.PRECIO_DESTRUIR_2;
        game.planetasDestruidos++;
        game.escribirTextos();
        // The count is cast to int before submitting, dropping any fraction.
        Kongregate.SubmitData("planetas", (int) game.planetasDestruidos);
    }

    bool recursosSuficientes() {
        return game.carbono >= Globals.PRECIO_DESTRUIR_0 &&
            game.primalCores >= Globals.PRECIO_DESTRUIR_1 &&
            game.terraScore >= Globals.PRECIO_DESTRUIR_2;
    }

    IEnumerator secuenciaDestruccion() {
        game.snd.playSound("imafiring");
        destruir.gameObject.SetActive(true);
        destruir1.gameObject.SetActive(true);

        yield return new WaitForSeconds(2.5f);
        game.snd.playSound("laser");
        yield return new WaitForSeconds(1.0f);
        destruir_laser.gameObject.SetActive(true);
        destruir_laser.GetComponent<Image>().fillAmount = 0f;

        // Fills by 0.04 per step, about 25 steps; each wait lasts at least one frame, so the sweep
        // takes longer at low frame rates.
        while (destruir_laser.GetComponent<Image>().fillAmount < 1) {
            destruir_laser.GetComponent<Image>().fillAmount += 0.04f;
            yield return new WaitForSeconds(0.01f);
        }
        game.snd.playSound("explosion");
        destruir2.gameObject.SetActive(true);
        // Swaps destruir1 for destruir2 as the explosion sound plays.
        destruir1.gameObject.SetActive(false);

        yield return new WaitForSeconds(2.5f);
        destruir1.gameObject.SetActive(false);
        destruir2.gameObject.SetActive(false);
        destruir_laser.gameObject.SetActive(false);
        destruir.gameObject.SetActive(false);
        inicializar();
        game.pantallaDestruir.SetActive(false);


    }
}
