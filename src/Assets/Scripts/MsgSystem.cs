/*
 * Shows a message panel with the "msg" sound for two kinds of event and, when the player opens a
 * Space Trip message, tells the SpaceTrip component on the object tagged BtnViajeEspacial to end
 * the trip. crearEvento sets text only for tipo 0, which raises viajeTerminado for abrirMensaje to
 * read and clear. Any other tipo reopens the panel with its previous text.
 */
using UnityEngine;
using UnityEngine.UI;

public class MsgSystem : MonoBehaviour
{
    IdleUniverse game;
    public GameObject panelMsg;
    public Text txtMsg;
    private bool viajeTerminado;

    private static string[] BONUS = { "+5% Production", "+2% XP", "-2% building costs", "-2% Army costs",
                                      "-2% Hyper-Travel and Space Trip costs", "-0.01 to the costs multipliers" };

    void Awake()
    {
        game = IdleUniverse.idleUniverse;
    }

    public void crearEvento(int tipo)
    {
        switch (tipo) {
            case 0:
                viajeTerminado = true;
                txtMsg.text = "Your spaceship is back from its Space Trip! Open the message to see what it brought.";
                break;
        }
        panelMsg.SetActive(true);
        game.snd.playSound("msg");
    }

    public void crearEventoHyperTravel(int tipo, bool[] comprados)
    {
        string bonus = string.Empty;
        for (int i = 0; i < comprados.Length; i++) {
            if (comprados[i]) {
                // Each true entry i adds BONUS[i] on its own line: {true,false,true} gives "\n+5%
                // Production\n-2% building costs".
                bonus = bonus + "\n" + BONUS[i];
            }
        }
        if (bonus == string.Empty) {
            bonus = "\nNo bonus bought.";
        }
        txtMsg.text = "Hyper-Travel completed. Bonuses:" + bonus;
        panelMsg.SetActive(true);
        game.snd.playSound("msg");
    }

    public void abrirMensaje()
    {
        panelMsg.SetActive(false);
        if (viajeTerminado) {
            viajeTerminado = false;
            GameObject.FindGameObjectWithTag("BtnViajeEspacial").GetComponent<SpaceTrip>().terminarViaje();
        }
    }
}
