/*
 * Runs three upgradable producers, each adding a per-second amount to game.terraScore and paid for
 * with game.primalCores. A coroutine started in Start adds the sum of the three rates once per
 * second and refreshes the score text. upgradeDerrick raises one rate and that producer's price.
 * Prices are static, so every instance shares them and they persist across scene loads within one
 * run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Derricks : MonoBehaviour
{
    IdleUniverse game;
    public Text txtDerrick0;
    public Text txtDerrick1;
    public Text txtDerrick2;
    public float produccion0;
    public float produccion1;
    public float produccion2;


    /// <summary>
    /// Each upgrade multiplies the rate by 1.04 and the price by 1.08, so the price grows faster
    /// than the output: 80000 becomes 86400, then 93312.
    /// </summary>
    static float MULT_PRODUCCION_DERRICK = 1.04f;
    static float MULT_PRECIO_DERRICK = 1.08f;
    public static float PRECIO_DERRICK_BASE = 80000;
    public static float PRECIO_DERRICK0 = PRECIO_DERRICK_BASE;
    public static float PRECIO_DERRICK1 = PRECIO_DERRICK_BASE;
    public static float PRECIO_DERRICK2 = PRECIO_DERRICK_BASE;
    
    void Start()
    {
        game = IdleUniverse.idleUniverse;
        txtDerrick0.text = "+ " + Utils.representarNumero(produccion0) + " / sec.";
        txtDerrick1.text = "+ " + Utils.representarNumero(produccion1) + " / sec.";
        txtDerrick2.text = "+ " + Utils.representarNumero(produccion2) + " / sec.";

        StartCoroutine("producirTS");
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Adds the combined rate once per second; with rates 0.06, 0 and 0, terraScore gains 0.06 each
    /// second.
    /// </summary>
    IEnumerator producirTS() {
        while (true) {
            yield return new WaitForSeconds(1f);
            float produccion = produccion0 + produccion1 + produccion2;
            game.terraScore += produccion;
            game.txtTerraScore.text = Utils.representarNumero(game.terraScore);
        }
    }

    public void upgradeDerrick(int derrick) {

        switch (derrick) {
            case 0:
                // If primalCores is below the price nothing is bought or charged, though the
                // labels below are still rewritten.
                if (game.primalCores >= PRECIO_DERRICK0) {
                    if (produccion0 > 0) {
                        produccion0 *= MULT_PRODUCCION_DERRICK;
                    }   
                    else {
                        // A rate of 0 cannot grow by multiplying, so the first purchase sets it to
                        // 0.06 and the second makes it 0.0624.
                        produccion0 = 0.06f;
                    }
                        
                    game.primalCores -= PRECIO_DERRICK0;
                    PRECIO_DERRICK0 *= MULT_PRECIO_DERRICK;
                    // Refreshes the info panel so it shows the new, higher price straight after
                    // buying.
                    elementMouseHover("derrick0");
                }
                break;
            case 1:
                if (game.primalCores >= PRECIO_DERRICK1) {
                    if (produccion1 > 0) {
                        produccion1 *= MULT_PRODUCCION_DERRICK;
                    }
                    else {
                        produccion1 = 0.06f;
                    }
                    game.primalCores -= PRECIO_DERRICK1;
                    PRECIO_DERRICK1 *= MULT_PRECIO_DERRICK;
                    elementMouseHover("derrick1");
                }
                break;
            case 2:
                if (game.primalCores >= PRECIO_DERRICK2) {
                    if (produccion2 > 0) {
                        produccion2 *= MULT_PRODUCCION_DERRICK;
                    }
                    else {
                        produccion2 = 0.06f;
                    }
                    game.primalCores -= PRECIO_DERRICK2;
                    PRECIO_DERRICK2 *= MULT_PRECIO_DERRICK;
                    elementMouseHover("derrick2");
                }
                break;
        }

        // Labels are rewritten on every call, including an index outside 0 to 2, which buys
        // nothing.
        txtDerrick0.text = "+ " + Utils.representarNumero(produccion0) + " / sec.";
        txtDerrick1.text = "+ " + Utils.representarNumero(produccion1) + " / sec.";
        txtDerrick2.text = "+ " + Utils.representarNumero(produccion2) + " / sec.";

    }

    public void elementMouseHover(string element) {
        switch (element) {
            case ("derrick0"):
                game.txtPanelInfo.text = "Upgrade Derrick 1.\nCost: " + Utils.representarNumero(PRECIO_DERRICK0) + " Primal Cores.";
                break;
            case ("derrick1"):
                game.txtPanelInfo.text = "Upgrade Derrick 2.\nCost: " + Utils.representarNumero(PRECIO_DERRICK1) + " Primal Cores.";
                break;
            case ("derrick2"):
                game.txtPanelInfo.text = "Upgrade Derrick 3.\nCost: " + Utils.representarNumero(PRECIO_DERRICK2) + " Primal Cores.";
                break;
        }
    }

    /// <summary>
    /// Clears the info panel when the pointer leaves a derrick button.
    /// </summary>
    public void elementMouseExit() {
        game.txtPanelInfo.text = string.Empty;
    }

    /// <summary>
    /// Same label refresh as Start, for code that sets the produccion fields from outside this
    /// class.
    /// </summary>
    public void actualizarTextos() {
        txtDerrick0.text = "+ " + Utils.representarNumero(produccion0) + " / sec.";
        txtDerrick1.text = "+ " + Utils.representarNumero(produccion1) + " / sec.";
        txtDerrick2.text = "+ " + Utils.representarNumero(produccion2) + " / sec.";

    }
}
