/*
 * Keeps a scrolling log of game events in one Text. Callers pass a short key to addEvent, which
 * looks up a fixed message and puts it on a new first line, so the newest entry is always at the
 * top. The messages are public static strings, so other scripts can read them directly. Start
 * clears the log, and each call also nudges the ScrollRect toward the top, where entries appear.
 */
using UnityEngine;
using UnityEngine.UI;

public class Events : MonoBehaviour
{
    public Text txt;
    public ScrollRect scrll;

    /// <summary>
    /// General messages for levelling up, new people and saving; their keys are "levelup", "person"
    /// and "save".
    /// </summary>
    public static string EVNT_LEVEL_UP = "Level Up.";
    public static string EVNT_PERSONA = "Person created.";
    public static string EVNT_SAVE = "Game saved.";

    /// <summary>
    /// Messages for finished buildings; the keys are the short codes in addEvent, such as
    /// "sintCarb" or "hangar", not these texts.
    /// </summary>
    public static string EVNT_SINT_CARB_CONSTRUIDO = "Carbon Synthesizer built.";
    public static string EVNT_SINT_PRIMAL_CONSTRUIDO = "Primal Cores Synthesizer built.";
    public static string EVNT_SINT_OXIGENO_CONSTRUIDO = "Oxygen Synthesizer upgraded.";
    public static string EVNT_MODULE_CONSTRUIDO = "Module built.";
    public static string EVNT_RASCACIELOS_CONSTRUIDO = "Skyscraper built.";
    public static string EVNT_HUERTA_CONSTRUIDO = "Orchard Matrix built.";
    public static string EVNT_FIELD_CONSTRUIDO = "Generic Food Field built.";
    public static string EVNT_HANGAR_CONSTRUIDO = "Hangar built.";

    /// <summary>
    /// Worker assignment messages use a sign-prefixed key: "+carbono" adds and "-carbono" removes,
    /// and the same pattern holds for primal, orchard and field.
    /// </summary>
    public static string EVNT_TRABAJADOR_ADD_CARBONO = "Worker added to Carbon Synthesizer.";
    public static string EVNT_TRABAJADOR_REMOVE_CARBONO = "Worker removed from Carbon Synthesizer.";

    public static string EVNT_TRABAJADOR_ADD_PRIMAL = "Worker added to Primal Cores Synthesizer.";
    public static string EVNT_TRABAJADOR_REMOVE_PRIMAL = "Worker removed from Primal Cores Synthesizer.";

    public static string EVNT_TRABAJADOR_ADD_ORCHARD = "Worker added to Orchard Matrix.";
    public static string EVNT_TRABAJADOR_REMOVE_ORCHARD = "Worker removed from Orchard Matrix.";
    public static string EVNT_TRABAJADOR_ADD_FIELD = "Worker added to Generic Food Field.";
    public static string EVNT_TRABAJADOR_REMOVE_FIELD = "Worker removed from Generic Food Field";

    /// <summary>
    /// Research messages are reached through numbered keys, "research1" for Orchard Matrix through
    /// "research7" for Roulette, in the order listed here.
    /// </summary>
    public static string EVNT_RESEARCH_ORCHARD = "Researching: Orchard Matrix.";
    public static string EVNT_RESEARCH_RASCA = "Researching: Skyscrapers.";
    public static string EVNT_RESEARCH_SPACE = "Researching: Space Trip.";
    public static string EVNT_RESEARCH_HYPER = "Researching: Hyper-Travel.";
    public static string EVNT_RESEARCH_WAR = "Researching: War.";
    public static string EVNT_RESEARCH_TSD = "Researching: TS-Derricks.";
    public static string EVNT_RESEARCH_RULETA = "Researching: Roulette.";

    /// <summary>
    /// Space travel messages for "viajeComenzado" and "viajeAcabado".
    /// </summary>
    public static string EVNT_VIAJE_ESPACIAL_COMENZADO = "Space Travel initialized.";
    public static string EVNT_VIAJE_ESPACIAL_ACABADO = "Space Travel finished.";

    /// <summary>
    /// Unit creation messages, keyed "battleship", "mothership" and "tank".
    /// </summary>
    public static string EVNT_CREADO_BATTLESHIP = "Battleship created.";
    public static string EVNT_CREADO_MOTHERSHIP = "Mothership created.";
    public static string EVNT_CREADO_TANK = "Tank created.";

    /// <summary>
    /// Death messages, keyed "persondied", "workerdied" and "soldierdied".
    /// </summary>
    public static string EVNT_PERSON_DIED = "Person died.";
    public static string EVNT_WORKER_DIED = "Worker died.";
    public static string EVNT_SOLDIER_DIED = "Soldier died.";



    /// <summary>
    /// Empties the log at startup, so any text set in the scene does not appear.
    /// </summary>
    void Start()
    {
        txt.text = string.Empty;
    }

    /// <summary>
    /// Adds the message for evnt above the existing text; keys are case-sensitive, and an unknown
    /// key adds nothing. The Text keeps every line ever added, so it grows for as long as the
    /// component lives.
    /// </summary>
    public void addEvent(string evnt) {
            switch (evnt) {
                // Each case joins the message, a newline and the old text: after "save" then
                // "levelup", the log reads "Level Up." above "Game saved.".
                case ("levelup"):
                    txt.text = EVNT_LEVEL_UP + "\n" + txt.text;
                    break;
                case ("person"):
                    txt.text = EVNT_PERSONA + "\n" + txt.text;
                    break;
                case ("sintCarb"):
                    txt.text = EVNT_SINT_CARB_CONSTRUIDO + "\n" + txt.text;
                    break;
                case ("sintPrimal"):
                    txt.text = EVNT_SINT_PRIMAL_CONSTRUIDO + "\n" + txt.text;
                    break;
                case ("sintOxigeno"):
                    txt.text = EVNT_SINT_OXIGENO_CONSTRUIDO + "\n" + txt.text;
                    break;
                case ("modulo"):
                    txt.text = EVNT_MODULE_CONSTRUIDO + "\n" + txt.text;
                    break;
                case ("rascacielos"):
                    txt.text = EVNT_RASCACIELOS_CONSTRUIDO + "\n" + txt.text;
                    break;
                case ("huerta"):
                    txt.text = EVNT_HUERTA_CONSTRUIDO + "\n" + txt.text;
                    break;
                case ("field"):
                    txt.text = EVNT_FIELD_CONSTRUIDO + "\n" + txt.text;
                    break;
                // The worker keys lack the parentheses of the other cases; in C# both forms are
                // the same constant match.
                case "+carbono":
                    txt.text = EVNT_TRABAJADOR_ADD_CARBONO + "\n" + txt.text;
                    break;
                case "-carbono":
                    txt.text = EVNT_TRABAJADOR_REMOVE_CARBONO + "\n" + txt.text;
                    break;
                case "+primal":
                    txt.text = EVNT_TRABAJADOR_ADD_PRIMAL + "\n" + txt.text;
                    break;
                case ("-primal"):
                    txt.text = EVNT_TRABAJADOR_REMOVE_PRIMAL + "\n" + txt.text;
                    break;
                case ("+orchard"):
                    txt.text = EVNT_TRABAJADOR_ADD_ORCHARD + "\n" + txt.text;
                    break;
                case ("-orchard"):
                    txt.text = EVNT_TRABAJADOR_REMOVE_ORCHARD + "\n" + txt.text;
                    break;
                case ("+field"):
                    txt.text = EVNT_TRABAJADOR_ADD_FIELD + "\n" + txt.text;
                    break;
                case ("-field"):
                    txt.text = EVNT_TRABAJADOR_REMOVE_FIELD + "\n" + txt.text;
                    break;
                case ("hangar"):
                    txt.text = EVNT_HANGAR_CONSTRUIDO + "\n" + txt.text;
                    break;
                case ("viajeComenzado"):
                    txt.text = EVNT_VIAJE_ESPACIAL_COMENZADO + "\n" + txt.text;
                    break;
                case ("viajeAcabado"):
                    txt.text = EVNT_VIAJE_ESPACIAL_ACABADO + "\n" + txt.text;
                    break;
                case ("battleship"):
                    txt.text = EVNT_CREADO_BATTLESHIP + "\n" + txt.text;
                    break;
                case ("mothership"):
                    txt.text = EVNT_CREADO_MOTHERSHIP + "\n" + txt.text;
                    break;
                case ("tank"):
                    txt.text = EVNT_CREADO_TANK + "\n" + txt.text;
                    break;
                case ("persondied"):
                    txt.text = EVNT_PERSON_DIED + "\n" + txt.text;
                    break;
                case ("workerdied"):
                    txt.text = EVNT_WORKER_DIED + "\n" + txt.text;
                    break;
                case ("soldierdied"):
                    txt.text = EVNT_SOLDIER_DIED + "\n" + txt.text;
                    break;
                case ("save"):
                    txt.text = EVNT_SAVE + "\n" + txt.text;
                    break;
                case ("research1"):
                    txt.text = EVNT_RESEARCH_ORCHARD + "\n" + txt.text;
                    break;
                case ("research2"):
                    txt.text = EVNT_RESEARCH_RASCA + "\n" + txt.text;
                    break;
                case ("research3"):
                    txt.text = EVNT_RESEARCH_SPACE + "\n" + txt.text;
                    break;
                case ("research4"):
                    txt.text = EVNT_RESEARCH_HYPER + "\n" + txt.text;
                    break;
                case ("research5"):
                    txt.text = EVNT_RESEARCH_WAR + "\n" + txt.text;
                    break;
                case ("research6"):
                    txt.text = EVNT_RESEARCH_TSD + "\n" + txt.text;
                    break;
                case ("research7"):
                    txt.text = EVNT_RESEARCH_RULETA + "\n" + txt.text;
                    break;

        }

        // verticalNormalizedPosition runs from 0 at the bottom to 1 at the top, so adding 0.07
        // moves the view toward the newest entries; this runs even when no case matched.
        scrll.verticalNormalizedPosition += 0.07f;
    }
}
