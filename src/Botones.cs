/*
 * Handles the game's UI buttons and hover events by reading and changing the shared IdleUniverse
 * instance that Start stores in `game`. Hovering writes help text, sometimes with live counts,
 * into `game.txtPanelInfo`, and leaving the element clears it. Clicking can add resources, create
 * people, construct buildings or move workers, and each of these updates `game`, the static prices
 * in Globals and the Estadisticas counters before asking for the texts to be redrawn. Other click
 * handlers turn one screen panel and its close button on and the rest off. Holding Left Shift
 * switches several of these actions to a batch of ten. Start must have run before any handler,
 * since every handler uses `game`.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps only two references of its own and no game state. Each public method is meant as a target
/// for a UI event, so each one reads input state, such as the Shift key, at the moment it is
/// called.
/// </summary>
public class Botones : MonoBehaviour
{

    /// <summary>
    /// Public, so it can be set in the Inspector, but Start replaces whatever is there with the
    /// static instance. A handler that runs before Start gets the Inspector value, or null if none
    /// was set.
    /// </summary>
    public IdleUniverse game;
    /// <summary>
    /// Nothing in this class assigns this, so it must be set in the Inspector. elementMouseExit
    /// dereferences it on every exit, even when the "stats" hover never happened, so a missing
    /// reference fails there and not only on "stats".
    /// </summary>
    public GameObject popUpStats;

    // Use this for initialization
    void Start ()
    {

        // Reads the static field on IdleUniverse. If that field is still null at this point, every
        // handler below throws a NullReferenceException on its first use of `game`.
        game = IdleUniverse.idleUniverse;

    }

    /// <summary>
    /// Takes a key string from the UI event and replaces the info panel text with the matching
    /// Globals help text. Some cases add live values from `game`, and locked features add a "Not
    /// available" line. Each case assigns the text first and appends after that, so the appended
    /// line lands under the base text. A key with no case reaches the default branch and leaves the
    /// panel text as it was. The build and crearPersona paths also call this to refresh the numbers
    /// while the cursor is still on the button.
    /// </summary>
    public void elementMouseHover(string element) {
        switch (element) {
            case "derrick":
                game.txtPanelInfo.text = Globals.TEXTO_DERRICK;
                // The appended line is checked against Globals.habilitadoDerrick, the flag for
                // this one feature. This case adds only "Not available." and no research hint,
                // unlike the research-gated cases further down.
                if (!Globals.habilitadoDerrick)
                {
                    game.txtPanelInfo.text = game.txtPanelInfo.text + "\nNot available.";
                }
                break;
            case "carbono":
                game.txtPanelInfo.text = Globals.TEXTO_CARBONO;
                break;
            case "primal":
                game.txtPanelInfo.text = Globals.TEXTO_PRIMAL;
                break;
            case "food":
                game.txtPanelInfo.text = Globals.TEXTO_COMIDA;
                break;
            case "oxigeno":
                game.txtPanelInfo.text = Globals.TEXTO_OXIGENO;
                break;
            case "poblacion":
                // Works out idle people as total minus working. For example, with poblacionTotal
                // 25 and poblacionTrabajando 18 the last sentence reads "There are 7 idle people."
                // The float values go into the string through their default ToString, so whole
                // numbers show without decimals.
                game.txtPanelInfo.text = Globals.TEXTO_POBLACION + "\nYour current population limit is " + game.poblacionMax + ".\nThere are " + (game.poblacionTotal - game.poblacionTrabajando) + " idle people.";
                break;
            case "invest":
                game.txtPanelInfo.text = Globals.TEXTO_INVEST;
                break;
            case "build":
                game.txtPanelInfo.text = Globals.TEXTO_BUILD;
                break;
            case "achievements":
                game.txtPanelInfo.text = Globals.TEXTO_ACHIEVEMENTS;
                break;
            case "info":
                game.txtPanelInfo.text = Globals.TEXTO_INFO;
                break;
            case "skills":
                game.txtPanelInfo.text = Globals.TEXTO_SKILLS;
                break;
            case "modulo":
                game.txtPanelInfo.text = Globals.TEXTO_MODULO;
                break;
            case "rascacielos":
                game.txtPanelInfo.text = Globals.TEXTO_RASCACIELOS;
                // Here and in the later gated cases the base text is set first and the hint is
                // appended only while the Globals flag is false. Once the flag becomes true, the
                // same hover shows the base text alone.
                if (!Globals.habilitadoRascacielos) {
                    game.txtPanelInfo.text = game.txtPanelInfo.text + "\nNot available. Research it in the Research Lab.";
                }
                break;
            case "sintCarbono":
                // Adds the live worker count for carbon synthesis. asignarTrabajador and
                // eliminarTrabajador change that count, so the number is current only at the
                // moment of the hover.
                game.txtPanelInfo.text = Globals.TEXTO_SINT_CARBONO + "\n" + game.nPersonasCarbono + " people working synthesizing Carbon.";
                break;
            case "+sintCarbono":
                game.txtPanelInfo.text = Globals.TEXTO_SUMAR_SINT_CARBONO;
                break;
            case "-sintCarbono":
                game.txtPanelInfo.text = Globals.TEXTO_RESTAR_SINT_CARBONO;
                break;
            case "sintPrimal":
                // Same pattern as carbon, using the Primal worker count.
                game.txtPanelInfo.text = Globals.TEXTO_SINT_PRIMAL + "\n" + game.nPersonasPrimal + " people working synthesizing Primal Cores.";
                break;
            case "+sintPrimal":
                game.txtPanelInfo.text = Globals.TEXTO_SUMAR_SINT_PRIMAL;
                break;
            case "-sintPrimal":
                game.txtPanelInfo.text = Globals.TEXTO_RESTAR_SINT_PRIMAL;
                break;
            case "sintOxigeno":
                game.txtPanelInfo.text = Globals.TEXTO_SINT_OXIGENO;
                break;
            case "huerta":
                // Shows the Orchard worker count, which is nPersonasHuerta and the same counter
                // the "huerta" worker buttons change.
                game.txtPanelInfo.text = Globals.TEXTO_HUERTA + "\n" + game.nPersonasHuerta + " people working gathering food on Orchard Matrixes.";
                break;
            case "+huerta":
                game.txtPanelInfo.text = Globals.TEXTO_SUMAR_HUERTA;
                break;
            case "-huerta":
                game.txtPanelInfo.text = Globals.TEXTO_RESTAR_HUERTA;
                break;
            case "field":
                // Adds the field worker count before the availability check, so a locked field
                // still shows its count, followed by the hint.
                game.txtPanelInfo.text = Globals.TEXTO_FIELD + "\n" + game.nPersonasField + " people working gathering food on Generic Food Fields.";
                if (!Globals.habilitadoField) {
                    game.txtPanelInfo.text = game.txtPanelInfo.text + "\nNot available. Research it in the Research Lab.";
                }
                break;
            case "+field":
                game.txtPanelInfo.text = Globals.TEXTO_SUMAR_FIELD;
                break;
            case "-field":
                game.txtPanelInfo.text = Globals.TEXTO_RESTAR_FIELD;
                break;
            case "hyper":
                game.txtPanelInfo.text = Globals.TEXTO_HYPER;
                if (!Globals.habilitadoHyperTravel) {
                    game.txtPanelInfo.text = game.txtPanelInfo.text + "\nNot available. Research it in the Research Lab.";
                }
                break;
            case "terrascore":
                // Adds the current terraScore from `game` after the static description.
                game.txtPanelInfo.text = Globals.TEXTO_TERRASCORE + "\nTerra-Score: " + game.terraScore;
                break;
            case "unique":
                // Adds the number of unique objects found from `game.uniqueObjects`.
                game.txtPanelInfo.text = Globals.TEXTO_UNIQUE + "\nUnique Objects found: " + game.uniqueObjects;
                break;
            case "clearevents":
                game.txtPanelInfo.text = Globals.TEXTO_CLEAR_EVENTS;
                break;
            case "spacetrip":
                game.txtPanelInfo.text = Globals.TEXTO_VIAJE_ESPACIAL;
                if (!Globals.habilitadoSpacetrip) {
                    game.txtPanelInfo.text = game.txtPanelInfo.text + "\nNot available. Research it in the Research Lab.";
                }
                break;
            case "objetos":
                // Unlike the other cases, these two texts are literals here and do not come from
                // Globals.
                game.txtPanelInfo.text = "Objets panel. This panel contains the Unique Objects you've found.";
                break;
            case "destruidos":
                game.txtPanelInfo.text = "Destroyed Planets.";
                break;
            case "level":
                game.txtPanelInfo.text = Globals.TEXTO_NIVEL;
                break;
            case "panelHarvesting":
                game.txtPanelInfo.text = Globals.TEXTO_PANEL_HARVESTING;
                break;
            case "universe":
                game.txtPanelInfo.text = Globals.TEXTO_UNIVERSE;
                // The universe and army hovers both depend on Globals.habilitadoWar, so one
                // research flag unlocks both descriptions.
                if (!Globals.habilitadoWar){
                    game.txtPanelInfo.text = game.txtPanelInfo.text + "\nNot available. Research it in the Research Lab.";
                }
                break;
            case "army":
                game.txtPanelInfo.text = Globals.TEXTO_ARMY;
                if (!Globals.habilitadoWar) {
                    game.txtPanelInfo.text = game.txtPanelInfo.text + "\nNot available. Research it in the Research Lab.";
                }
                break;
            case "hangar":
                game.txtPanelInfo.text = Globals.TEXTO_HANGAR;
                break;
            case "ruleta":
                game.txtPanelInfo.text = Globals.TEXTO_RULETA;
                // The roulette hint depends on habilitadoRuleta. pantallaRuleta below opens the
                // panel without checking that flag.
                if (!Globals.habilitadoRuleta) {
                    game.txtPanelInfo.text = game.txtPanelInfo.text + "\nNot available. Research it in the Research Lab.";
                }
                break;
            case "destruirPlaneta":
                game.txtPanelInfo.text = Globals.TEXTO_DESTRUIR;
                // The planet-destruction hint depends on habilitadoDestruirPlaneta, in the same
                // way.
                if (!Globals.habilitadoDestruirPlaneta) {
                    game.txtPanelInfo.text = game.txtPanelInfo.text + "\nNot available. Research it in the Research Lab.";
                }
                break;
            case "export":
                game.txtPanelInfo.text = Globals.TEXTO_EXPORT;
                break;
            case "import":
                game.txtPanelInfo.text = Globals.TEXTO_IMPORT;
                break;
            case "stats":
                // This case leaves txtPanelInfo untouched and only shows the stats pop-up.
                // elementMouseExit hides the pop-up again.
                popUpStats.SetActive(true);
                break;

            // Any other key, including an empty one, changes nothing.
            default:
                break;
        }
    }

    /// <summary>
    /// Runs whenever the pointer leaves any element, so it clears the panel text whichever case set
    /// it. It also hides the stats pop-up if that pop-up is showing.
    /// </summary>
    public void elementMouseExit() {

        game.txtPanelInfo.text = string.Empty;

        // Reads the pop-up's own activeSelf flag, so the pop-up is hidden only when it was
        // switched on directly.
        if (popUpStats.activeSelf) {
            popUpStats.SetActive(false);
        }

    }

    /// <summary>
    /// Empties the event log text held by the Events component on the same GameObject as `game`. It
    /// then sets the log's ScrollRect to vertical position 0, which in Unity is the bottom, so the
    /// emptied view starts from a known place.
    /// </summary>
    public void clearEvents() {
        game.GetComponent<Events>().txt.text = string.Empty;
        game.GetComponent<Events>().scrll.verticalNormalizedPosition = 0f;
        // Reports the click to Utils, as most of the other click handlers here do too.
        Utils.addClick();
    }

    /// <summary>
    /// Grants one click's worth of carbon. The amount is SUMA_CARBONO times MULT_CLICK, so with a
    /// base of 1 and a multiplier of 3 each click adds 3. The same value goes to the running stat,
    /// so the stat matches what was actually granted.
    /// </summary>
    public void sumarCarbono() {
        float cantidad = Globals.SUMA_CARBONO * Globals.MULT_CLICK;
        game.carbono += cantidad;
        // Redraws the resource texts right after the change, so the new total shows on this frame.
        game.escribirTextos();
        Utils.addClick();
        Estadisticas.CLICKED_CARBON += cantidad;
        // The XP reward is the fixed XP_CLICK_RESOURCE from the level object and does not depend
        // on `cantidad`.
        game.nivel.addXP(game.nivel.XP_CLICK_RESOURCE);
    }
    /// <summary>
    /// Food version of sumarCarbono, using SUMA_COMIDA and the same click multiplier. It adds to
    /// `game.comida` and Estadisticas.CLICKED_FOOD.
    /// </summary>
    public void sumarComida() {
        float cantidad = Globals.SUMA_COMIDA * Globals.MULT_CLICK;
        game.comida += cantidad;
        game.escribirTextos();
        Utils.addClick();
        Estadisticas.CLICKED_FOOD += cantidad;
        game.nivel.addXP(game.nivel.XP_CLICK_RESOURCE);
    }

    /// <summary>
    /// Turns food into population, one at a time or ten at a time. Each person raises the next
    /// price by MULT_PERSONA, so the cost grows geometrically. Nothing happens when neither
    /// branch's condition holds, so a click with too little food or no free space costs nothing and
    /// gives no XP.
    /// </summary>
    public void crearPersona() {
        // The batch of ten needs Shift, food of at least ten times the current price and room for
        // ten under poblacionMax. If any of these fails, control falls to the single-person branch
        // below, so Shift with only 4 free slots still adds one person.
        if (Input.GetKey(KeyCode.LeftShift) && (game.comida >= Globals.COMIDA_PERSONA * 10f && game.poblacionTotal + 10f <= game.poblacionMax)) {
            game.poblacionTotal += 10f;
            game.evnts.addEvent("person");
            // Charges ten times the current price and not the sum of ten rising prices. With a
            // price of 10 and MULT_PERSONA 1.1, the batch costs 100, while ten single buys would
            // cost about 159.4.
            game.comida -= Globals.COMIDA_PERSONA * 10f;
            // Raises the price as if ten single buys had happened, by MULT_PERSONA to the power of
            // 10. From 10 at 1.1 the price becomes about 25.9, the same price ten single clicks
            // would leave behind.
            Globals.COMIDA_PERSONA *= Mathf.Pow(Globals.MULT_PERSONA,10f);
            // The price must already be updated when actualizarTextos runs, so the Globals texts
            // show the new price. escribirTextos then redraws the values from `game`.
            Globals.actualizarTextos();
            game.escribirTextos();
            // Runs the hover handler again so the population panel shows the new limit and idle
            // count while the cursor is still on the button.
            this.elementMouseHover("poblacion");
            Utils.addClick();
            // Gives ten times the single-person XP, to match the ten people added.
            game.nivel.addXP(game.nivel.XP_CREAR_PERSONA * 10f);
        }
        else if (game.comida >= Globals.COMIDA_PERSONA && game.poblacionTotal < game.poblacionMax) {
            game.poblacionTotal += 1f;
            game.evnts.addEvent("person");
            game.comida -= Globals.COMIDA_PERSONA;
            // Geometric growth: a price of 10 with MULT_PERSONA 1.1 becomes 11, then 12.1 after
            // the next person.
            Globals.COMIDA_PERSONA *= Globals.MULT_PERSONA;
            Globals.actualizarTextos();
            game.escribirTextos();
            this.elementMouseHover("poblacion");
            Utils.addClick();
            game.nivel.addXP(game.nivel.XP_CREAR_PERSONA);
        }
    }

    /// <summary>
    /// Opens the export screen. If it is already open, the method returns at once with no sound.
    /// Otherwise it hides the close buttons and panels listed and shows only the export panel and
    /// its close button. Unlike pantallaBuild and the screens after it, this handler does not call
    /// Utils.addClick.
    /// </summary>
    public void pantallaExport() {
        // The guard keeps a second click on an open screen from replaying the sound or changing
        // the other panels.
        if (game.pantallaExport.activeSelf) {
            return;
        }
        else {
            game.snd.playSound("build");
            game.btnCerrarpantallaResearch.SetActive(false);
            game.btnCerrarpantallaSkills.SetActive(false);
            game.btnCerrarpantallaAchievements.SetActive(false);
            game.btnCerrarpantallaInfo.SetActive(false);
            game.btnCerrarpantallaArmy.SetActive(false);
            game.btnCerrarpantallaBuild.SetActive(false);
            game.btnCerrarPantallaNews.SetActive(false);
            game.btnCerrarPantallaRuleta.SetActive(false);
            game.btnCerrarPantallaDerricks.SetActive(false);
            game.btnCerrarPantallaDestruir.SetActive(false);
            // This is the only close button set to true. Each screen handler turns on just its own
            // close button, so the visible close button always matches the panel this handler
            // opened.
            game.btnCerrarPantallaExport.SetActive(true);
            game.pantallaExport.SetActive(true);
            game.pantallaRuleta.SetActive(false);
            game.pantallaNews.SetActive(false);
            game.pantallaDerricks.SetActive(false);
            game.pantallaBuild.SetActive(false);
            game.btnCerrarPantallaDerricks.SetActive(false);
            game.pantallaSkills.SetActive(false);
            game.pantallaResearch.SetActive(false);
            game.pantallaInfo.SetActive(false);
            game.pantallaAchievments.SetActive(false);
            game.pantallaArmy.SetActive(false);
            game.pantallaDestruir.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the derricks screen in the same way as pantallaExport: it returns early if the panel
    /// is already open, and otherwise shows only this panel and its close button.
    /// </summary>
    public void pantallaDerricks() {
        if (game.pantallaDerricks.activeSelf) {
            return;
        }
        else {
            game.snd.playSound("build");
            game.btnCerrarpantallaResearch.SetActive(false);
            game.btnCerrarpantallaSkills.SetActive(false);
            game.btnCerrarpantallaAchievements.SetActive(false);
            game.btnCerrarpantallaInfo.SetActive(false);
            game.btnCerrarpantallaArmy.SetActive(false);
            game.btnCerrarpantallaBuild.SetActive(false);
            game.btnCerrarPantallaNews.SetActive(false);
            game.btnCerrarPantallaRuleta.SetActive(false);
            // The derricks close button is set to true here and set to true again a few lines
            // below, so its final state is active.
            game.btnCerrarPantallaDerricks.SetActive(true);
            game.btnCerrarPantallaDestruir.SetActive(false);
            game.btnCerrarPantallaExport.SetActive(false);
            game.pantallaExport.SetActive(false);
            game.pantallaNews.SetActive(false);
            game.pantallaDerricks.SetActive(true);
            game.pantallaRuleta.SetActive(false);
            game.pantallaBuild.SetActive(false);
            game.btnCerrarPantallaDerricks.SetActive(true);
            game.pantallaSkills.SetActive(false);
            game.pantallaResearch.SetActive(false);
            game.pantallaInfo.SetActive(false);
            game.pantallaAchievments.SetActive(false);
            game.pantallaArmy.SetActive(false);
            game.pantallaDestruir.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the roulette screen with the same show-one, hide-the-rest steps. Afterwards it asks
    /// the Ruleta component on the panel to initialize itself.
    /// </summary>
    public void pantallaRuleta() {
        if (game.pantallaRuleta.activeSelf) {
            return;
        }
        else {
            game.snd.playSound("build");
            game.btnCerrarpantallaResearch.SetActive(false);
            game.btnCerrarpantallaSkills.SetActive(false);
            game.btnCerrarpantallaAchievements.SetActive(false);
            game.btnCerrarpantallaInfo.SetActive(false);
            game.btnCerrarpantallaArmy.SetActive(false);
            game.btnCerrarpantallaBuild.SetActive(false);
            game.btnCerrarPantallaNews.SetActive(false);
            game.btnCerrarPantallaRuleta.SetActive(true);
            game.btnCerrarPantallaDestruir.SetActive(false);
            game.btnCerrarPantallaExport.SetActive(false);
            game.pantallaExport.SetActive(false);
            game.pantallaRuleta.SetActive(true);
            game.pantallaNews.SetActive(false);
            game.pantallaDerricks.SetActive(false);
            game.pantallaBuild.SetActive(false);
            game.btnCerrarPantallaDerricks.SetActive(false);
            game.pantallaSkills.SetActive(false);
            game.pantallaResearch.SetActive(false);
            game.pantallaInfo.SetActive(false);
            game.pantallaAchievments.SetActive(false);
            game.pantallaArmy.SetActive(false);
            game.pantallaDestruir.SetActive(false);
            // Runs after the panel has been set active, so inicializar works on a panel that is
            // already showing. Because of the early return, it runs only when the screen was
            // closed before the click, and not when the screen is clicked again while open.
            game.pantallaRuleta.GetComponent<Ruleta>().inicializar();
        }
    }

    /// <summary>
    /// Opens the planet-destruction screen. Like the roulette screen, it initializes that screen's
    /// component once the panels have been switched.
    /// </summary>
    public void pantallaDestruir() {
        if (game.pantallaDestruir.activeSelf) {
            return;
        }
        else {
            game.snd.playSound("build");
            game.btnCerrarpantallaResearch.SetActive(false);
            game.btnCerrarpantallaSkills.SetActive(false);
            game.btnCerrarpantallaAchievements.SetActive(false);
            game.btnCerrarpantallaInfo.SetActive(false);
            game.btnCerrarpantallaArmy.SetActive(false);
            game.btnCerrarpantallaBuild.SetActive(false);
            game.btnCerrarPantallaNews.SetActive(false);
            game.btnCerrarPantallaRuleta.SetActive(false);
            game.btnCerrarPantallaDestruir.SetActive(true);
            game.btnCerrarPantallaExport.SetActive(false);
            game.pantallaExport.SetActive(false);
            game.pantallaDestruir.SetActive(true);
            game.pantallaRuleta.SetActive(false);
            game.pantallaNews.SetActive(false);
            game.pantallaDerricks.SetActive(false);
            game.pantallaBuild.SetActive(false);
            game.btnCerrarPantallaDerricks.SetActive(false);
            game.pantallaSkills.SetActive(false);
            game.pantallaResearch.SetActive(false);
            game.pantallaInfo.SetActive(false);
            game.pantallaAchievments.SetActive(false);
            game.pantallaArmy.SetActive(false);
            // Calls DestruirPlaneta.inicializar on the panel that was just activated. Like the
            // roulette case, this happens only on a click that actually opens the screen.
            game.pantallaDestruir.GetComponent<DestruirPlaneta>().inicializar();
        }
    }

    /// <summary>
    /// Opens the build screen. Utils.addClick comes before the guard, so a click on an already open
    /// build screen still counts as a click, even though nothing else happens.
    /// </summary>
    public void pantallaBuild() {
        Utils.addClick();
        if (game.pantallaBuild.activeSelf) {
            return;
        } else {
            game.snd.playSound("build");
            game.pantallaNews.SetActive(false);
            game.btnCerrarpantallaResearch.SetActive(false);
            game.btnCerrarpantallaSkills.SetActive(false);
            game.btnCerrarpantallaAchievements.SetActive(false);
            game.btnCerrarpantallaInfo.SetActive(false);
            game.btnCerrarpantallaArmy.SetActive(false);
            game.btnCerrarPantallaDerricks.SetActive(false);
            game.btnCerrarPantallaNews.SetActive(false);
            game.btnCerrarPantallaRuleta.SetActive(false);
            game.btnCerrarPantallaDestruir.SetActive(false);
            game.btnCerrarPantallaExport.SetActive(false);
            game.pantallaExport.SetActive(false);
            game.pantallaRuleta.SetActive(false);
            // The build panel and its close button are switched on here, between the hide calls.
            // Each object is set only once, so the order among them does not change the final
            // state.
            game.pantallaBuild.SetActive(true);
            game.btnCerrarpantallaBuild.SetActive(true);
            game.pantallaSkills.SetActive(false);
            game.pantallaResearch.SetActive(false);
            game.pantallaInfo.SetActive(false);
            game.pantallaAchievments.SetActive(false);
            game.pantallaArmy.SetActive(false);
            game.pantallaDerricks.SetActive(false);
            game.pantallaDestruir.SetActive(false);
        }

    }
    /// <summary>
    /// Opens the skills screen in the same way as pantallaBuild: the click is counted first, the
    /// method returns early if the screen is open, and otherwise only the skills panel and its
    /// close button end up active.
    /// </summary>
    public void pantallaSkills() {
        Utils.addClick();
        if (game.pantallaSkills.activeSelf) {
            return;
        } else {
            game.snd.playSound("build");
            game.btnCerrarpantallaResearch.SetActive(false);
            game.btnCerrarpantallaBuild.SetActive(false);
            game.btnCerrarpantallaAchievements.SetActive(false);
            game.btnCerrarpantallaInfo.SetActive(false);
            game.btnCerrarpantallaArmy.SetActive(false);
            game.btnCerrarPantallaDerricks.SetActive(false);
            game.btnCerrarPantallaNews.SetActive(false);
            game.btnCerrarPantallaRuleta.SetActive(false);
            game.btnCerrarPantallaDestruir.SetActive(false);
            game.btnCerrarPantallaExport.SetActive(false);
            game.pantallaExport.SetActive(false);
            game.pantallaRuleta.SetActive(false);
            game.pantallaNews.SetActive(false);
            game.pantallaSkills.SetActive(true);
            game.btnCerrarpantallaSkills.SetActive(true);
            game.pantallaBuild.SetActive(false);
            game.pantallaResearch.SetActive(false);
            game.pantallaInfo.SetActive(false);
            game.pantallaAchievments.SetActive(false);
            game.pantallaArmy.SetActive(false);
            game.pantallaDerricks.SetActive(false);
            game.pantallaDestruir.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the research screen. It counts the click first, then uses the same guard and hiding
    /// steps as the other screens.
    /// </summary>
    public void pantallaResearch() {
        Utils.addClick();
        if (game.pantallaResearch.activeSelf) {
            return;
        } else {
            game.snd.playSound("build");
            game.btnCerrarpantallaBuild.SetActive(false);
            game.btnCerrarpantallaSkills.SetActive(false);
            game.btnCerrarpantallaAchievements.SetActive(false);
            game.btnCerrarpantallaInfo.SetActive(false);
            game.btnCerrarpantallaArmy.SetActive(false);
            game.btnCerrarPantallaDerricks.SetActive(false);
            game.btnCerrarPantallaNews.SetActive(false);
            game.btnCerrarPantallaRuleta.SetActive(false);
            game.btnCerrarPantallaDestruir.SetActive(false);
            game.btnCerrarPantallaExport.SetActive(false);
            game.pantallaExport.SetActive(false);
            game.pantallaRuleta.SetActive(false);
            game.pantallaNews.SetActive(false);
            game.pantallaResearch.SetActive(true);
            game.btnCerrarpantallaResearch.SetActive(true);
            game.pantallaBuild.SetActive(false);
            game.pantallaSkills.SetActive(false);
            game.pantallaInfo.SetActive(false);
            game.pantallaAchievments.SetActive(false);
            game.pantallaArmy.SetActive(false);
            game.pantallaDerricks.SetActive(false);
            game.pantallaDestruir.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the info screen with the same steps. pantallaAyuda and pantallaNews switch this panel
    /// off again.
    /// </summary>
    public void pantallaInfo() {
        Utils.addClick();
        if (game.pantallaInfo.activeSelf) {
            return;
        } else {
            game.snd.playSound("build");
            game.btnCerrarpantallaResearch.SetActive(false);
            game.btnCerrarpantallaSkills.SetActive(false);
            game.btnCerrarpantallaAchievements.SetActive(false);
            game.btnCerrarpantallaBuild.SetActive(false);
            game.btnCerrarpantallaArmy.SetActive(false);
            game.btnCerrarPantallaDerricks.SetActive(false);
            game.btnCerrarPantallaNews.SetActive(false);
            game.btnCerrarPantallaRuleta.SetActive(false);
            game.btnCerrarPantallaDestruir.SetActive(false);
            game.btnCerrarPantallaExport.SetActive(false);
            game.pantallaExport.SetActive(false);
            game.pantallaRuleta.SetActive(false);
            game.pantallaNews.SetActive(false);
            game.pantallaInfo.SetActive(true);
            game.btnCerrarpantallaInfo.SetActive(true);
            game.pantallaBuild.SetActive(false);
            game.pantallaSkills.SetActive(false);
            game.pantallaResearch.SetActive(false);
            game.pantallaAchievments.SetActive(false);
            game.pantallaArmy.SetActive(false);
            game.pantallaDerricks.SetActive(false);
            game.pantallaDestruir.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the achievements screen. The panel field is spelled pantallaAchievments and its close
    /// button btnCerrarpantallaAchievements, and both are used as they are named.
    /// </summary>
    public void pantallaAchievements() {
        Utils.addClick();
        if (game.pantallaAchievments.activeSelf) {
            return;
        } else {
            game.snd.playSound("build");
            game.btnCerrarpantallaResearch.SetActive(false);
            game.btnCerrarpantallaSkills.SetActive(false);
            game.btnCerrarpantallaBuild.SetActive(false);
            game.btnCerrarpantallaInfo.SetActive(false);
            game.btnCerrarpantallaArmy.SetActive(false);
            game.btnCerrarPantallaDerricks.SetActive(false);
            game.btnCerrarPantallaNews.SetActive(false);
            game.btnCerrarPantallaRuleta.SetActive(false);
            game.btnCerrarPantallaDestruir.SetActive(false);
            game.btnCerrarPantallaExport.SetActive(false);
            game.pantallaExport.SetActive(false);
            game.pantallaRuleta.SetActive(false);
            game.pantallaNews.SetActive(false);
            game.pantallaAchievments.SetActive(true);
            game.btnCerrarpantallaAchievements.SetActive(true);
            game.pantallaBuild.SetActive(false);
            game.pantallaSkills.SetActive(false);
            game.pantallaResearch.SetActive(false);
            game.pantallaInfo.SetActive(false);
            game.pantallaArmy.SetActive(false);
            game.pantallaDerricks.SetActive(false);
            game.pantallaDestruir.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the army screen with the same steps as the other screen handlers.
    /// </summary>
    public void pantallaArmy() {
        Utils.addClick();
        if (game.pantallaArmy.activeSelf) {
            return;
        } else {
            game.snd.playSound("build");
            game.btnCerrarpantallaResearch.SetActive(false);
            game.btnCerrarpantallaSkills.SetActive(false);
            game.btnCerrarpantallaAchievements.SetActive(false);
            game.btnCerrarpantallaInfo.SetActive(false);
            // The army close button is switched off here with the others and switched back on a
            // few lines below. The later call decides, so it ends up active.
            game.btnCerrarpantallaArmy.SetActive(false);
            game.btnCerrarPantallaDerricks.SetActive(false);
            game.btnCerrarPantallaNews.SetActive(false);
            game.btnCerrarPantallaRuleta.SetActive(false);
            game.btnCerrarPantallaDestruir.SetActive(false);
            game.btnCerrarPantallaExport.SetActive(false);
            game.pantallaExport.SetActive(false);
            game.pantallaRuleta.SetActive(false);
            game.pantallaNews.SetActive(false);
            game.pantallaArmy.SetActive(true);
            game.btnCerrarpantallaArmy.SetActive(true);
            game.pantallaBuild.SetActive(false);
            game.pantallaSkills.SetActive(false);
            game.pantallaResearch.SetActive(false);
            game.pantallaInfo.SetActive(false);
            game.pantallaAchievments.SetActive(false);
            game.pantallaDerricks.SetActive(false);
            game.pantallaDestruir.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the help screen. There is no guard, so each call plays the sound again. It also hides
    /// the welcome panel and its close button, so this is one way to leave the welcome screen. It
    /// changes only the objects it names, and any panel not listed keeps its current state.
    /// </summary>
    public void pantallaAyuda() {
        game.snd.playSound("build");
        game.btnCerrarpantallaBuild.SetActive(false);
        game.btnCerrarpantallaResearch.SetActive(false);
        game.btnCerrarpantallaSkills.SetActive(false);
        game.btnCerrarpantallaAchievements.SetActive(false);
        game.btnCerrarpantallaInfo.SetActive(false);
        game.btnCerrarpantallaArmy.SetActive(false);
        game.btnCerrarPantallaNews.SetActive(false);
        game.btnCerrarPantallaRuleta.SetActive(false);
        game.btnCerrarPantallaDestruir.SetActive(false);
        game.btnCerrarPantallaExport.SetActive(false);
        game.pantallaExport.SetActive(false);
        game.pantallaRuleta.SetActive(false);
        game.pantallaNews.SetActive(false);
        // The help panel and its close button are the only objects this method sets to true.
        game.pantallaHelp.SetActive(true);
        game.btnCerrarPantallaHelp.SetActive(true);
        game.btnCerrarpantallaInfo.SetActive(false);
        game.pantallaInfo.SetActive(false);
        game.pantallaWelcome.SetActive(false);
        game.btnCerrarpantallaWelcome.SetActive(false);
        game.pantallaDestruir.SetActive(false);
    }

    /// <summary>
    /// Opens the news screen. Like pantallaAyuda it has no guard, and it hides the help, info and
    /// welcome panels while it switches on the news panel and its close button.
    /// </summary>
    public void pantallaNews() {
        game.snd.playSound("build");
        game.btnCerrarpantallaBuild.SetActive(false);
        game.btnCerrarpantallaResearch.SetActive(false);
        game.btnCerrarpantallaSkills.SetActive(false);
        game.btnCerrarpantallaAchievements.SetActive(false);
        game.btnCerrarpantallaInfo.SetActive(false);
        game.btnCerrarpantallaArmy.SetActive(false);
        game.pantallaNews.SetActive(true);
        game.pantallaHelp.SetActive(false);
        game.btnCerrarPantallaNews.SetActive(true);
        game.btnCerrarpantallaInfo.SetActive(false);
        game.pantallaInfo.SetActive(false);
        game.pantallaWelcome.SetActive(false);
        game.btnCerrarpantallaWelcome.SetActive(false);
    }

    /// <summary>
    /// Disables only the Canvas component, not its GameObject. The main UI stops drawing, but its
    /// objects and scripts stay active. It then asks universeMap to fill in the data for the
    /// player's own planet.
    /// </summary>
    public void switchToUniverse() {
        game.canvasUI.GetComponent<Canvas>().enabled = false;
        game.universeMap.escribirDatosPlanetaPropio();
    }

    /// <summary>
    /// Opens the hyper-travel panel and its close button. It hides the roulette, news and
    /// destruction panels and leaves other screens as they are. There is no guard, so each call
    /// plays the sound again.
    /// </summary>
    public void pantallaHyper() {
        game.snd.playSound("build");
        game.btnCerrarPantallaHyper.SetActive(true);
        game.pantallaHyper.SetActive(true);
        game.btnCerrarPantallaRuleta.SetActive(false);
        game.btnCerrarPantallaDestruir.SetActive(false);
        game.pantallaRuleta.SetActive(false);
        game.pantallaNews.SetActive(false);
        game.btnCerrarPantallaNews.SetActive(false);
        game.pantallaDestruir.SetActive(false);
    }

    /// <summary>
    /// Builds one structure, or ten with Shift held, for the key given. Each case checks
    /// affordability with recursosNecesariosEdificio, raises the count, subtracts the cost at the
    /// current price, raises the price geometrically, logs an event, redraws the texts and awards
    /// XP and stats. If Shift is held but ten are not affordable, nothing is built; unlike
    /// crearPersona, there is no fallback to one. A key with no case builds nothing.
    /// </summary>
    public void construirEdificio(string edificio) {
        switch (edificio) {
            case "modulo":
                // Shift is read at the moment of the click. Ten is passed as `cantidad`, so the
                // check covers the full batch cost.
                if (Input.GetKey(KeyCode.LeftShift)) {
                    if (recursosNecesariosEdificio(edificio, 10)) {
                        game.modulos +=10f;
                        // The cost is computed from the price before the price is raised a few
                        // lines below. Swapping these steps would charge the new price, which is
                        // higher than the amount recursosNecesariosEdificio checked. With
                        // PRECIO_MODULO_0 100 and MULT_PRECIOS_CONSTRUCCION 1, a batch takes 1000
                        // carbon.
                        restarRecursos(Globals.PRECIO_MODULO_0 * Globals.MULT_PRECIOS_CONSTRUCCION * 10f, Globals.PRECIO_MODULO_1 * Globals.MULT_PRECIOS_CONSTRUCCION*10f);
                        // Each module raises the population limit by PERSONAS_MODULO, and this is
                        // what lets crearPersona add more people.
                        game.poblacionMax +=Globals.PERSONAS_MODULO*10f;
                        // Raises the price ten steps at once. With MULT_MODULO 1.15 the factor is
                        // 1.15^10, about 4.05, so a price of 100 becomes about 405.
                        Globals.PRECIO_MODULO_0 *= Mathf.Pow(Globals.MULT_MODULO,10f);
                        Globals.PRECIO_MODULO_1 *= Mathf.Pow(Globals.MULT_MODULO, 10f);
                        game.evnts.addEvent("modulo");
                        game.escribirTextos();
                        Globals.actualizarTextos();
                        // Runs the module hover again so the panel shows the updated help text
                        // while the cursor is still on the button.
                        this.elementMouseHover("modulo");
                        game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO * 10f);
                        // Adds the built count to the global building statistic: 10 here and 1 in
                        // the single branch.
                        Estadisticas.TOTAL_BUILDINGS += 10;                       
                    }
                }
                else if (recursosNecesariosEdificio(edificio, 1)) {
                    game.modulos++;
                    // A single build charges the price times MULT_PRECIOS_CONSTRUCCION, the same
                    // value recursosNecesariosEdificio checked with a `cantidad` of 1.
                    restarRecursos(Globals.PRECIO_MODULO_0 * Globals.MULT_PRECIOS_CONSTRUCCION, Globals.PRECIO_MODULO_1 * Globals.MULT_PRECIOS_CONSTRUCCION);
                    game.poblacionMax += Globals.PERSONAS_MODULO;
                    // Raises both costs of a module by the same factor, so their ratio stays
                    // fixed.
                    Globals.PRECIO_MODULO_0 *= Globals.MULT_MODULO;
                    Globals.PRECIO_MODULO_1 *= Globals.MULT_MODULO;
                    game.evnts.addEvent("modulo");
                    game.escribirTextos();
                    Globals.actualizarTextos();
                    this.elementMouseHover("modulo");
                    game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO);
                    Estadisticas.TOTAL_BUILDINGS += 1;
                }
                break;

            // Skyscraper version of the module case: it costs carbon and primal cores and raises
            // poblacionMax by PERSONAS_RASCACIELOS for each building.
            case "rascacielos":
                if (Input.GetKey(KeyCode.LeftShift)) {
                    if (recursosNecesariosEdificio(edificio, 10)) {
                        game.rascacielos += 10f;
                        // As with modules, the batch cost is ten times the current price,
                        // subtracted before the price rises by MULT_RASCACIELOS to the power of
                        // 10.
                        restarRecursos(Globals.PRECIO_RASCACIELOS_0 * Globals.MULT_PRECIOS_CONSTRUCCION * 10f, Globals.PRECIO_RASCACIELOS_1 * Globals.MULT_PRECIOS_CONSTRUCCION * 10f);
                        game.poblacionMax += Globals.PERSONAS_RASCACIELOS * 10f;
                        Globals.PRECIO_RASCACIELOS_0 *= Mathf.Pow(Globals.MULT_RASCACIELOS,10f);
                        Globals.PRECIO_RASCACIELOS_1 *= Mathf.Pow(Globals.MULT_RASCACIELOS, 10f);
                        game.evnts.addEvent("rascacielos");
                        game.escribirTextos();
                        Globals.actualizarTextos();
                        this.elementMouseHover("rascacielos");
                        game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO * 10f);
                        Estadisticas.TOTAL_BUILDINGS += 10;
                    }
                }
                else if (recursosNecesariosEdificio(edificio, 1)) {
                    // The single branch adds one and charges the current skyscraper prices.
                    game.rascacielos += 1;
                    restarRecursos(Globals.PRECIO_RASCACIELOS_0 * Globals.MULT_PRECIOS_CONSTRUCCION, Globals.PRECIO_RASCACIELOS_1 * Globals.MULT_PRECIOS_CONSTRUCCION);
                    game.poblacionMax += Globals.PERSONAS_RASCACIELOS;
                    Globals.PRECIO_RASCACIELOS_0 *= Globals.MULT_RASCACIELOS;
                    Globals.PRECIO_RASCACIELOS_1 *= Globals.MULT_RASCACIELOS;
                    game.evnts.addEvent("rascacielos");
                    game.escribirTextos();
                    Globals.actualizarTextos();
                    this.elementMouseHover("rascacielos");
                    game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO);
                    Estadisticas.TOTAL_BUILDINGS += 1;
                    
                }
                break;

            // Carbon collectors cost carbon only. The primal core amount passed to restarRecursos
            // is 0, which matches the carbon-only check for this key.
            case "sintCarbono":
                if (Input.GetKey(KeyCode.LeftShift)) {
                    if (recursosNecesariosEdificio(edificio, 10)) {
                        game.recolectoresCarbono += 10f;
                        restarRecursos(Globals.PRECIO_RECOLECTOR_CARBONO * Globals.MULT_PRECIOS_CONSTRUCCION * 10f, 0f);
                        // Raises the price by MULT_RECOLECTOR_CARBONO to the power of 10 after the
                        // cost has been charged.
                        Globals.PRECIO_RECOLECTOR_CARBONO *= Mathf.Pow(Globals.MULT_RECOLECTOR_CARBONO,10f);
                        game.evnts.addEvent("sintCarb");
                        game.escribirTextos();
                        Globals.actualizarTextos();
                        this.elementMouseHover("sintCarbono");
                        game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO * 10f);
                        Estadisticas.TOTAL_BUILDINGS += 10;
                    }
                }
                else if (recursosNecesariosEdificio(edificio, 1)) {
                    // The single branch charges one current price, then multiplies it by
                    // MULT_RECOLECTOR_CARBONO once.
                    game.recolectoresCarbono++;
                    restarRecursos(Globals.PRECIO_RECOLECTOR_CARBONO * Globals.MULT_PRECIOS_CONSTRUCCION, 0f);
                    Globals.PRECIO_RECOLECTOR_CARBONO *= Globals.MULT_RECOLECTOR_CARBONO;
                    game.evnts.addEvent("sintCarb");
                    game.escribirTextos();
                    Globals.actualizarTextos();
                    this.elementMouseHover("sintCarbono");
                    game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO);
                    Estadisticas.TOTAL_BUILDINGS += 1;
                    
                }
                break;

            // Primal collectors are also bought with carbon alone, since
            // recursosNecesariosEdificio checks only carbon for "sintPrimal".
            case "sintPrimal":
                if (Input.GetKey(KeyCode.LeftShift)) {
                    if (recursosNecesariosEdificio(edificio, 10)) {
                        game.recolectoresPrimal += 10f;
                        restarRecursos(Globals.PRECIO_RECOLECTOR_PRIMAL * Globals.MULT_PRECIOS_CONSTRUCCION*10f, 0f);
                        Globals.PRECIO_RECOLECTOR_PRIMAL *= Mathf.Pow(Globals.MULT_RECOLECTOR_PRIMAL,10f);
                        Globals.PRECIO_RECOLECTOR_PRIMAL *= Mathf.Pow(Globals.MULT_RECOLECTOR_PRIMAL, 10f);
                        game.evnts.addEvent("sintPrimal");
                        game.escribirTextos();
                        Globals.actualizarTextos();
                        this.elementMouseHover("sintPrimal");
                        game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO * 10f);
                        Estadisticas.TOTAL_BUILDINGS += 10;
                    }
                }
                else if (recursosNecesariosEdificio(edificio, 1)) {
                    game.recolectoresPrimal++;
                    restarRecursos(Globals.PRECIO_RECOLECTOR_PRIMAL * Globals.MULT_PRECIOS_CONSTRUCCION, 0f);
                    Globals.PRECIO_RECOLECTOR_PRIMAL *= Globals.MULT_RECOLECTOR_PRIMAL;
                    Globals.PRECIO_RECOLECTOR_PRIMAL *= Globals.MULT_RECOLECTOR_PRIMAL;
                    game.evnts.addEvent("sintPrimal");
                    game.escribirTextos();
                    Globals.actualizarTextos();
                    this.elementMouseHover("sintPrimal");
                    game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO);
                    Estadisticas.TOTAL_BUILDINGS += 1;
                }
                break;

            // Oxygen collectors cost both carbon and primal cores, each priced from its own
            // Globals value and each raised by the same MULT_RECOLECTOR_OXIGENO.
            case "sintOxigeno":
            if (Input.GetKey(KeyCode.LeftShift)) {
                if (recursosNecesariosEdificio(edificio, 10)) {
                    game.recolectoresOxigeno += 10f;
                        // The batch cost uses both prices times ten, and these are the same
                        // expressions the check for "sintOxigeno" used.
                        restarRecursos(Globals.PRECIO_RECOLECTOR_OXIGENO_0 * Globals.MULT_PRECIOS_CONSTRUCCION*10f, Globals.PRECIO_RECOLECTOR_OXIGENO_1 * Globals.MULT_PRECIOS_CONSTRUCCION*10f);
                        Globals.PRECIO_RECOLECTOR_OXIGENO_0 *= Mathf.Pow(Globals.MULT_RECOLECTOR_OXIGENO,10f);
                        Globals.PRECIO_RECOLECTOR_OXIGENO_1 *= Mathf.Pow(Globals.MULT_RECOLECTOR_OXIGENO, 10f);
                        game.evnts.addEvent("sintOxigeno");
                        game.escribirTextos();
                        Globals.actualizarTextos();
                        this.elementMouseHover("sintOxigeno");
                        game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO * 10f);
                        Estadisticas.TOTAL_BUILDINGS += 10;
                    } }
                else if (recursosNecesariosEdificio(edificio, 1)) {
                    // The single branch raises both oxygen prices by one step after charging them.
                    game.recolectoresOxigeno++;
                    restarRecursos(Globals.PRECIO_RECOLECTOR_OXIGENO_0 * Globals.MULT_PRECIOS_CONSTRUCCION, Globals.PRECIO_RECOLECTOR_OXIGENO_1 * Globals.MULT_PRECIOS_CONSTRUCCION);
                    Globals.PRECIO_RECOLECTOR_OXIGENO_0 *= Globals.MULT_RECOLECTOR_OXIGENO;
                    Globals.PRECIO_RECOLECTOR_OXIGENO_1 *= Globals.MULT_RECOLECTOR_OXIGENO;
                    game.evnts.addEvent("sintOxigeno");
                    game.escribirTextos();
                    Globals.actualizarTextos();
                    this.elementMouseHover("sintOxigeno");
                    game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO);
                    Estadisticas.TOTAL_BUILDINGS += 1;
                }
                break;

            // Orchards raise `game.huertas` and cost carbon and primal cores. Buying an orchard
            // does not assign workers; asignarTrabajador does that.
            case "huerta":
                if (Input.GetKey(KeyCode.LeftShift)) {
                    if (recursosNecesariosEdificio(edificio, 10)) {
                        game.huertas += 10f;
                        // Charges ten current orchard prices, then raises both prices by
                        // MULT_HUERTA to the power of 10.
                        restarRecursos(Globals.PRECIO_HUERTA_0 * Globals.MULT_PRECIOS_CONSTRUCCION*10f, Globals.PRECIO_HUERTA_1 * Globals.MULT_PRECIOS_CONSTRUCCION*10f);
                        Globals.PRECIO_HUERTA_0 *= Mathf.Pow(Globals.MULT_HUERTA,10f);
                        Globals.PRECIO_HUERTA_1 *= Mathf.Pow(Globals.MULT_HUERTA, 10f);
                        game.evnts.addEvent("huerta");
                        game.escribirTextos();
                        Globals.actualizarTextos();
                        this.elementMouseHover("huerta");
                        game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO * 10f);
                        Estadisticas.TOTAL_BUILDINGS += 10;
                    }
                }
                else if (recursosNecesariosEdificio(edificio, 1)) {
                    // The single branch raises both orchard prices by MULT_HUERTA once.
                    game.huertas++;
                    restarRecursos(Globals.PRECIO_HUERTA_0 * Globals.MULT_PRECIOS_CONSTRUCCION, Globals.PRECIO_HUERTA_1 * Globals.MULT_PRECIOS_CONSTRUCCION);
                    Globals.PRECIO_HUERTA_0 *= Globals.MULT_HUERTA;
                    Globals.PRECIO_HUERTA_1 *= Globals.MULT_HUERTA;
                    game.evnts.addEvent("huerta");
                    game.escribirTextos();
                    Globals.actualizarTextos();
                    this.elementMouseHover("huerta");
                    game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO);
                    Estadisticas.TOTAL_BUILDINGS += 1;
                }
                break;

            // Generic food fields follow the orchard pattern, with their own two prices and
            // MULT_FIELD.
            case "field":
            if (Input.GetKey(KeyCode.LeftShift)) {
                    if (recursosNecesariosEdificio(edificio, 10)) {
                        game.fields += 10f;
                        // The batch cost is ten times each field price at the current rate.
                        restarRecursos(Globals.PRECIO_FIELD_0 * Globals.MULT_PRECIOS_CONSTRUCCION*10f, Globals.PRECIO_FIELD_1 * Globals.MULT_PRECIOS_CONSTRUCCION*10f);
                        Globals.PRECIO_FIELD_0 *= Mathf.Pow(Globals.MULT_FIELD,10f);
                        Globals.PRECIO_FIELD_1 *= Mathf.Pow(Globals.MULT_FIELD, 10f);
                        game.evnts.addEvent("field");
                        game.escribirTextos();
                        Globals.actualizarTextos();
                        this.elementMouseHover("field");
                        game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO * 10f);
                        Estadisticas.TOTAL_BUILDINGS += 10;
                    }
                }
                else if (recursosNecesariosEdificio(edificio, 1)) {
                    // The single branch raises both field prices by one MULT_FIELD step.
                    game.fields++;
                    restarRecursos(Globals.PRECIO_FIELD_0 * Globals.MULT_PRECIOS_CONSTRUCCION, Globals.PRECIO_FIELD_1 * Globals.MULT_PRECIOS_CONSTRUCCION);
                    Globals.PRECIO_FIELD_0 *= Globals.MULT_FIELD;
                    Globals.PRECIO_FIELD_1 *= Globals.MULT_FIELD;
                    game.evnts.addEvent("field");
                    game.escribirTextos();
                    Globals.actualizarTextos();
                    this.elementMouseHover("field");
                    game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO);
                    Estadisticas.TOTAL_BUILDINGS += 1;
                }
                break;
            // Besides the count, each hangar adds Army.CAPACIDAD_HANGAR to hangarCapacity, so ten
            // hangars add ten times that capacity.
            case "hangar":
                if (Input.GetKey(KeyCode.LeftShift)) {
                    if (recursosNecesariosEdificio(edificio, 10)) {
                        game.hangar += 10;
                        game.hangarCapacity += Army.CAPACIDAD_HANGAR*10;
                        // The hangar cost is charged after the capacity increase. This does not
                        // matter, because the cost depends only on the Globals prices, which are
                        // still unchanged here.
                        restarRecursos(Globals.PRECIO_HANGAR_0 * Globals.MULT_PRECIOS_CONSTRUCCION * 10f, Globals.PRECIO_HANGAR_1 * Globals.MULT_PRECIOS_CONSTRUCCION*10f);
                        Globals.PRECIO_HANGAR_0 *= Mathf.Pow(Globals.MULT_HANGAR,10f);
                        Globals.PRECIO_HANGAR_1 *= Mathf.Pow(Globals.MULT_HANGAR, 10f);
                        game.evnts.addEvent("hangar");
                        game.escribirTextos();
                        Globals.actualizarTextos();
                        this.elementMouseHover("hangar");
                        game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO * 10);
                        Estadisticas.TOTAL_BUILDINGS += 10;
                    }
                }
                else if (recursosNecesariosEdificio(edificio, 1)) {
                    // The single branch adds one hangar and one CAPACIDAD_HANGAR of capacity.
                    game.hangar++;
                    game.hangarCapacity += Army.CAPACIDAD_HANGAR;
                    restarRecursos(Globals.PRECIO_HANGAR_0 * Globals.MULT_PRECIOS_CONSTRUCCION, Globals.PRECIO_HANGAR_1 * Globals.MULT_PRECIOS_CONSTRUCCION);
                    Globals.PRECIO_HANGAR_0 *= Globals.MULT_HANGAR;
                    Globals.PRECIO_HANGAR_1 *= Globals.MULT_HANGAR;
                    game.evnts.addEvent("hangar");
                    game.escribirTextos();
                    Globals.actualizarTextos();
                    this.elementMouseHover("hangar");
                    game.nivel.addXP(game.nivel.XP_CONSTRUIR_EDIFICIO);
                    Estadisticas.TOTAL_BUILDINGS += 1;
                }
                break;
        }
        // Outside the switch, so the click is counted even when nothing could be afforded or the
        // key matched no case.
        Utils.addClick();
    }

    /// <summary>
    /// Moves idle people into a job. It does nothing unless at least one person is idle. With Shift
    /// held and at least ten idle it moves ten, and otherwise one, so Shift with 4 idle moves one.
    /// Each change adds the same amount to the building's counter and to poblacionTrabajando, so
    /// idle equals total minus working. The texts are redrawn and the click counted even when no
    /// one was moved.
    /// </summary>
    public void asignarTrabajador(string edificio) {
        // Idle people are total minus working. With 12 total and 12 working, nothing is assigned
        // and no event is logged.
        if (game.poblacionTotal - game.poblacionTrabajando >= 1) {
            switch (edificio) {
                case "sintCarbono":
                    // Checks the idle count again for the batch, because the outer guard only
                    // ensures one idle person.
                    if (Input.GetKey(KeyCode.LeftShift) && (game.poblacionTotal - game.poblacionTrabajando >= 10f)) {
                        game.nPersonasCarbono += 10f;
                        game.poblacionTrabajando += 10f;
                    }
                    else {
                        game.nPersonasCarbono++;
                        game.poblacionTrabajando += 1f;
                    }
                    // The event is logged once per click, whether one or ten people moved.
                    game.evnts.addEvent("+carbono"); 
                    break;
                case "sintPrimal":
                    if (Input.GetKey(KeyCode.LeftShift) && (game.poblacionTotal - game.poblacionTrabajando >= 10f)) {
                        game.nPersonasPrimal += 10f;
                        game.poblacionTrabajando += 10f;
                    }
                    else {
                        game.nPersonasPrimal++;
                        game.poblacionTrabajando += 1f;
                    }
                    game.evnts.addEvent("+primal");
                    break;
                // "huerta" moves people to the orchard counter nPersonasHuerta, the same counter
                // the "huerta" hover shows.
                case "huerta":
                    if (Input.GetKey(KeyCode.LeftShift) && (game.poblacionTotal - game.poblacionTrabajando >= 10f))
                    {
                        game.nPersonasHuerta += 10f;
                        game.poblacionTrabajando += 10f;
                    }
                    else {
                        game.nPersonasHuerta++;
                        game.poblacionTrabajando += 1f;
                    }
                    game.evnts.addEvent("+orchard");
                    break;
                // Field workers follow the same rule. Unlike elementMouseHover, this does not
                // check Globals.habilitadoField.
                case "field":
                    if (Input.GetKey(KeyCode.LeftShift) && (game.poblacionTotal - game.poblacionTrabajando >= 10f))
                    {
                        game.nPersonasField += 10f;
                        game.poblacionTrabajando += 10f;
                    }
                    else {
                        game.nPersonasField++;
                        game.poblacionTrabajando += 1f;
                    }
                    game.evnts.addEvent("+field");
                    break;
            }            
        }
        game.escribirTextos();
        Utils.addClick();
    }

    /// <summary>
    /// Takes workers off a building. Each branch requires that the building's own counter holds
    /// enough people: at least 10 for a Shift batch, at least 1 otherwise. Counters never go below
    /// zero here, and poblacionTrabajando falls by the same amount. Shift with only 6 on a building
    /// removes one. An empty building or an unknown key changes nothing, but the texts are still
    /// redrawn and the click counted.
    /// </summary>
    public void eliminarTrabajador(string edificio) {
        switch (edificio) {
            case "sintCarbono":
                // Checks the building's own counter and not the overall worker total, so a batch
                // needs ten on this particular building.
                if (Input.GetKey(KeyCode.LeftShift) && game.nPersonasCarbono >= 10f) {
                    game.nPersonasCarbono-=10f;
                    game.poblacionTrabajando -=10f;
                    game.evnts.addEvent("-carbono");
                }
                else if (game.nPersonasCarbono >= 1) {
                    game.nPersonasCarbono--;
                    game.poblacionTrabajando--;
                    game.evnts.addEvent("-carbono");
                }
                break;
            case "sintPrimal":
                // Primal workers follow the same rule as carbon.
                if (Input.GetKey(KeyCode.LeftShift) && game.nPersonasPrimal >= 10f) {
                    game.nPersonasPrimal-=10f;
                    game.poblacionTrabajando -=10f;
                    game.evnts.addEvent("-primal");
                }
                else if (game.nPersonasPrimal >= 1)  {
                    game.nPersonasPrimal--;
                    game.poblacionTrabajando--;
                    game.evnts.addEvent("-primal");
                }
                break;
            case "huerta":
                // Orchard workers follow the same rule.
                if (Input.GetKey(KeyCode.LeftShift) && game.nPersonasHuerta >= 10f) {
                    game.nPersonasHuerta-=10f;
                    game.poblacionTrabajando -=10f;
                    game.evnts.addEvent("-orchard");
                }
                else if (game.nPersonasHuerta >= 1) {
                    game.nPersonasHuerta--;
                    game.poblacionTrabajando--;
                    game.evnts.addEvent("-orchard");
                }
                break;
            case "field":
                // Field workers follow the same rule.
                if (Input.GetKey(KeyCode.LeftShift) && game.nPersonasField >= 10f) {
                    game.nPersonasField-=10f;
                    game.poblacionTrabajando -=10f;
                    game.evnts.addEvent("-field");
                }
                else if (game.nPersonasField >= 1) {
                    game.nPersonasField--;
                    game.poblacionTrabajando--;
                    game.evnts.addEvent("-field");
                }
                break;
        }
        game.escribirTextos();       
        Utils.addClick();
    }

    /// <summary>
    /// Tells whether the current carbon and primal cores cover `cantidad` buildings at the current
    /// price times MULT_PRECIOS_CONSTRUCCION. The batch cost is a flat multiple, so with
    /// PRECIO_HUERTA_0 50, a multiplier of 0.8 and `cantidad` 10, the check needs 400 carbon. A key
    /// with no case returns false, so construirEdificio builds nothing for it.
    /// </summary>
    private bool recursosNecesariosEdificio(string edificio, int cantidad) {
        switch (edificio) {
            case "modulo":
                // Both resources must be enough. Having enough carbon but too few primal cores
                // returns false.
                if (game.carbono >= (Globals.PRECIO_MODULO_0 * Globals.MULT_PRECIOS_CONSTRUCCION * cantidad) && game.primalCores >= (Globals.PRECIO_MODULO_1 * Globals.MULT_PRECIOS_CONSTRUCCION*cantidad))
                {
                    return true;
                }
                return false;

            case "rascacielos":
                if (game.carbono >= (Globals.PRECIO_RASCACIELOS_0 * Globals.MULT_PRECIOS_CONSTRUCCION * cantidad) && game.primalCores >= (Globals.PRECIO_RASCACIELOS_1 * Globals.MULT_PRECIOS_CONSTRUCCION*cantidad)){
                    return true;
                }
                return false;

            case "sintCarbono":
                // Checks carbon only, which matches the 0 primal cores construirEdificio charges
                // for this key.
                if (game.carbono >= (Globals.PRECIO_RECOLECTOR_CARBONO * Globals.MULT_PRECIOS_CONSTRUCCION * cantidad)){
                    return true;
                }
                return false;

            case "sintPrimal":
                // Checks carbon only as well, which matches the carbon-only charge for primal
                // collectors.
                if (game.carbono >= (Globals.PRECIO_RECOLECTOR_PRIMAL * Globals.MULT_PRECIOS_CONSTRUCCION * cantidad))
                {
                    return true;
                }
                return false;

            case "sintOxigeno":
                if (game.carbono >= (Globals.PRECIO_RECOLECTOR_OXIGENO_0 * Globals.MULT_PRECIOS_CONSTRUCCION * cantidad) && game.primalCores >= (Globals.PRECIO_RECOLECTOR_OXIGENO_1 * Globals.MULT_PRECIOS_CONSTRUCCION*cantidad)) {
                    return true;
                }
                return false;


            case "huerta":
                if (game.carbono >= (Globals.PRECIO_HUERTA_0 * Globals.MULT_PRECIOS_CONSTRUCCION * cantidad) && game.primalCores >= (Globals.PRECIO_HUERTA_1 * Globals.MULT_PRECIOS_CONSTRUCCION*cantidad)) {
                    return true;
                }
                return false;

            case "field":
                if (game.carbono >= (Globals.PRECIO_FIELD_0 * Globals.MULT_PRECIOS_CONSTRUCCION * cantidad) && game.primalCores >= (Globals.PRECIO_FIELD_1 * Globals.MULT_PRECIOS_CONSTRUCCION*cantidad)) {
                    return true;
                }
                return false;

            case "hangar":
                // The hangar check uses the same expressions construirEdificio later passes to
                // restarRecursos, so a true result means the subtraction leaves both resources at
                // zero or above.
                if (game.carbono >= (Globals.PRECIO_HANGAR_0 * Globals.MULT_PRECIOS_CONSTRUCCION *cantidad) && game.primalCores >= (Globals.PRECIO_HANGAR_1 * Globals.MULT_PRECIOS_CONSTRUCCION*cantidad)) {
                    return true;
                }
                return false;
            default:
                return false;
        }
    }

    /// <summary>
    /// Subtracts the given carbon and primal cores with no check of its own. In this class it is
    /// only called inside a branch where recursosNecesariosEdificio has just approved the same
    /// amounts, and that check is what keeps the resources from going negative.
    /// </summary>
    private void restarRecursos(float c, float pc) {
        game.carbono -= c;
        game.primalCores -= pc;
    }
}
