/*
 * Runs eight researches through pairs of static flags: _x marks a finished research and
 * _investigando_x one in progress. investigar starts a research only when neither flag is set; it
 * starts the button's own coroutine, logs an event and counts a click. Once something sets a
 * finished flag, Update turns it into its Globals.habilitado switch and clears the in-progress
 * flag. colocarChecks redraws all eight buttons from the finished flags.
 */
using UnityEngine;

public class Investigacion : MonoBehaviour
{
    IdleUniverse game;

    /// <summary>
    /// Static, so shared by every instance and by other classes; this class reads the finished
    /// flags but never sets them.
    /// </summary>
    public static bool _field, _rascacielos, _spacetrip, _hypertravel, _war, _derrick, _ruleta, _destruir;
    public static bool _investigando_field, _investigando_rascacielos, _investigando_spacetrip, _investigando_hypertravel, _investigando_war, _investigando_derrick, _investigando_ruleta, _investigando_destruir;

    public BotonInvestigacion btnField;
    public BotonInvestigacion btnRascacielos;
    public BotonInvestigacion btnSpacetrip;
    public BotonInvestigacion btnHypertravel;
    public BotonInvestigacion btnWar;
    public BotonInvestigacion btnDerrick;
    public BotonInvestigacion btnRuleta;
    public BotonInvestigacion btnDestruir;

    void Awake()
    {
        game = IdleUniverse.idleUniverse;
    }

    /// <summary>
    /// Runs every frame, so a research marked finished elsewhere takes effect within a frame. It
    /// only ever sets Globals switches to true, never back to false.
    /// </summary>
    void Update()
    {
        if (_field) { Globals.habilitadoField = true; _investigando_field = false; }
        if (_rascacielos) { Globals.habilitadoRascacielos = true; _investigando_rascacielos = false; }
        if (_spacetrip) { Globals.habilitadoSpacetrip = true; _investigando_spacetrip = false; }
        if (_hypertravel) { Globals.habilitadoHyperTravel = true; _investigando_hypertravel = false; }
        if (_war) { Globals.habilitadoWar = true; _investigando_war = false; }
        if (_derrick) { Globals.habilitadoDerrick = true; _investigando_derrick = false; }
        if (_ruleta) { Globals.habilitadoRuleta = true; _investigando_ruleta = false; }
        if (_destruir) { Globals.habilitadoDestruirPlaneta = true; _investigando_destruir = false; }
    }

    /// <summary>
    /// An unknown name matches no case and does nothing. The in-progress flag is set before
    /// comenzar, so a repeated click cannot start a second coroutine.
    /// </summary>
    public void investigar(string inv)
    {
        switch (inv) {
            case "field":
                if (!_field && !_investigando_field) { _investigando_field = true; comenzar(btnField, inv, "research1"); }
                break;
            case "rascacielos":
                if (!_rascacielos && !_investigando_rascacielos) { _investigando_rascacielos = true; comenzar(btnRascacielos, inv, "research2"); }
                break;
            case "spacetrip":
                if (!_spacetrip && !_investigando_spacetrip) { _investigando_spacetrip = true; comenzar(btnSpacetrip, inv, "research3"); }
                break;
            case "hypertravel":
                if (!_hypertravel && !_investigando_hypertravel) { _investigando_hypertravel = true; comenzar(btnHypertravel, inv, "research4"); }
                break;
            case "war":
                if (!_war && !_investigando_war) { _investigando_war = true; comenzar(btnWar, inv, "research5"); }
                break;
            case "derrick":
                if (!_derrick && !_investigando_derrick) { _investigando_derrick = true; comenzar(btnDerrick, inv, "research6"); }
                break;
            case "ruleta":
                if (!_ruleta && !_investigando_ruleta) { _investigando_ruleta = true; comenzar(btnRuleta, inv, "research7"); }
                break;
            case "destruir":
                // A null event name makes comenzar skip the event log for this research.
                if (!_destruir && !_investigando_destruir) { _investigando_destruir = true; comenzar(btnDestruir, inv, null); }
                break;
        }
    }

    void comenzar(BotonInvestigacion boton, string inv, string evnt)
    {
        // The coroutine is owned by the button, so StopAllCoroutines on that button in
        // colocarCheck halts it.
        boton.StartCoroutine(boton.investigar(inv));
        if (evnt != null) {
            game.evnts.addEvent(evnt);
        }
        Utils.addClick();
    }

    public void colocarChecks()
    {
        colocarCheck(btnField, _field);
        colocarCheck(btnRascacielos, _rascacielos);
        colocarCheck(btnSpacetrip, _spacetrip);
        colocarCheck(btnHypertravel, _hypertravel);
        colocarCheck(btnWar, _war);
        colocarCheck(btnDerrick, _derrick);
        colocarCheck(btnRuleta, _ruleta);
        colocarCheck(btnDestruir, _destruir);
    }

    /// <summary>
    /// A finished research shows its check and a full bar. An unfinished one has its coroutine
    /// stopped and its progress reset, and its _investigando flag is not touched here.
    /// </summary>
    void colocarCheck(BotonInvestigacion boton, bool hecho)
    {
        if (hecho) {
            boton.check.SetActive(true);
            boton.orange.fillAmount = 1f;
        }
        else {
            boton.StopAllCoroutines();
            boton.resetearReserch();
        }
    }
}
