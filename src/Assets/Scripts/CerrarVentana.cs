/*
 * Closes one UI screen chosen by a string key, called from a close button that carries this
 * component. Each key maps to one assigned screen object. After hiding it, the shared game's sound
 * player plays "buttonLow" and this component's own object is hidden as well. Opening a screen
 * again therefore needs both the screen and this object re-activated, as Config.abrirPantalla does
 * for the config screen.
 */
using UnityEngine;

public class CerrarVentana : MonoBehaviour
{
    /// <summary>
    /// Set in Start from IdleUniverse.idleUniverse, so cerrarVentana needs Start to have run first.
    /// </summary>
    IdleUniverse game;
    public GameObject pantallaWelcome;
    public GameObject pantallaBuild;
    public GameObject pantallaResearch;
    public GameObject pantallaSkills;
    public GameObject pantallaAchievements;
    public GameObject pantallaInfo;
    public GameObject pantallaArmy;
    public GameObject pantallaViaje;
    public GameObject pantallaHelp;
    public GameObject pantallaObjetos;
    public GameObject pantallaConfig;
    public GameObject pantallaHyper;
    public GameObject pantallaDerricks;
    public GameObject pantallaNews;
    public GameObject pantallaRuleta;
    public GameObject pantallaDestruir;
    public GameObject pantallaExport;
    void Start()
    {
        game = IdleUniverse.idleUniverse;
    }

    public void cerrarVentana(string w) {
        switch (w) {
            case ("welcome"):
                pantallaWelcome.SetActive(false);
                break;
            case ("build"):
                pantallaBuild.SetActive(false);
                break;
            case ("derricks"):
                pantallaDerricks.SetActive(false);
                break;
            case ("skills"):
                pantallaSkills.SetActive(false);
                break;
            case ("research"):
                pantallaResearch.SetActive(false);
                break;
            // Closing info also clears esperandoBorrar and restores the txtBorrarPartida prompt,
            // so a pending delete request does not survive reopening the screen.
            case ("info"):
                pantallaInfo.SetActive(false);
                game.esperandoBorrar = false;
                game.txtBorrarPartida.text = "Delete Saved Game. All progress lost.";
                break;
            case ("viaje"):
                pantallaViaje.SetActive(false);
                break;
            case ("achievements"):
                pantallaAchievements.SetActive(false);
                break;
            case ("army"):
                pantallaArmy.SetActive(false);
                break;
            case ("help"):
                pantallaHelp.SetActive(false);
                break;
            case ("objetos"):
                pantallaObjetos.SetActive(false);
                break;
            case ("config"):
                pantallaConfig.SetActive(false);
                break;
            case ("hyper"):
                pantallaHyper.SetActive(false);
                break;
            case ("news"):
                pantallaNews.SetActive(false);
                break;
            case ("ruleta"):
                pantallaRuleta.SetActive(false);
                break;
            case ("destruir"):
                pantallaDestruir.SetActive(false);
                break;
            case ("export"):
                pantallaExport.SetActive(false);
                break;
        }
        // Runs for any key, including one no case matches; such a key hides no screen but still
        // plays the sound and hides this object.
        game.snd.playSound("buttonLow");
        gameObject.SetActive(false);
    }
}
