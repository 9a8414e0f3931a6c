/*
 * Shows a warning popup. It plays the warn sound when it appears and, when closed, plays the ok
 * sound and destroys its own GameObject. The static strings hold warning messages that can be
 * shown through texto.
 */
using UnityEngine;
using UnityEngine.UI;

public class Warning : MonoBehaviour {

    public static string WARNING_OXYGEN_PRODUCTION = "Warning! Your oxygen production is negative. " +
                                    "Update your Oxygen Synthesizers. If your oxygen falls down to 0 your" +
                                    " population will begin to DIE!";

    public static string WARNING_OXYGEN = "Warning! Your oxygen has ran out!. Your people will begin to" +
                                            " die now! Fix this situation!";
    /// <summary>
    /// Built once when the class is first initialized, so later changes to the hypertravel prices
    /// do not update it.
    /// </summary>
    public static string WARNING_RESOURCES_HYPERTRAVEL = "You don't have enough resources to complete the Hyper-Travel.\nNeeded: " + Utils.representarNumero(Globals.PRECIO_HYPERTRAVEL_0) + " Carbon, " + Utils.representarNumero(Globals.PRECIO_HYPERTRAVEL_1) + " Primal Cores. ";

    IdleUniverse game;


    public Text texto;

    // Use this for initialization
    void Start () {

        game = IdleUniverse.idleUniverse;
        game.snd.playSound("warn");
    }
    
    public  void cerrar()
    {
        game.snd.playSound("ok");
        Destroy(this.gameObject);
    }
}
