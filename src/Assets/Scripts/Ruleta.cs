/*
 * Runs a roulette that takes PRECIO_RULETA primal cores a spin, pays back 0, 2, 4 or 6 times that
 * price, and shows the result in txtResultado with a sound; with too few cores nothing is spent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Ruleta : MonoBehaviour
{
    IdleUniverse game;
    public Text txtResultado;

    public static float PRECIO_RULETA = 50000;

    void Start()
    {
        game = IdleUniverse.idleUniverse;
    }

    public void inicializar() {
        txtResultado.text = string.Empty;
    }

    public void girar() {
        if (game.primalCores >= PRECIO_RULETA) {
            game.primalCores -= PRECIO_RULETA;
            game.snd.playSound("ruleta");

            // Integer Random.Range leaves out 4, so the draw is 0 to 3, each one time in four; a
            // draw of 1 gives premio 2 and pays 100000 on a 50000 spin, a net gain of 50000.
            int premio = Random.Range(0, 4) * 2; // 0: pierde; 2, 4 o 6 veces el precio.
            if (premio > 0) {
                game.primalCores += PRECIO_RULETA * premio;
                txtResultado.text = "You win " + Utils.representarNumero(PRECIO_RULETA * premio) + " Primal Cores!";
                game.snd.playSound("win");
            }
            else {
                txtResultado.text = "You lose " + Utils.representarNumero(PRECIO_RULETA) + " Primal Cores.";
                game.snd.playSound("lose");
            }
            game.escribirTextos();
        }
        else {
            txtResultado.text = "Not enough resources";
        }
    }
}
