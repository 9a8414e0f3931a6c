/*
 * Tests for research and skills, run through the command lines of the Juego base class. Each test
 * sends commands, waits game time, and then checks the static flags on Investigacion, Skills and
 * Globals, the event text, the sounds played and the UI. Some tests then restart from the saved
 * file to check that the result persists.
 */
using UnityEngine;
using Xunit;

// The Research Lab and the skills tree.
public class InvestigacionTests : Juego
{
    /// <summary>
    /// Shortcut to the research component of the static game instance that the base class reaches.
    /// </summary>
    Investigacion invest { get { return game.invest; } }

    [Fact]
    public void UnaInvestigacionTerminaYHabilitaSuEdificio()
    {
        // The research flag is set as soon as the research starts, while the result flag stays off
        // until time passes.
        Jugar("Investigacion investigar field");
        Assert.True(Investigacion._investigando_field);
        Assert.StartsWith("Researching: Orchard Matrix.", Eventos);
        // Between one and two and a half seconds of game time the research ends, so after the
        // first wait it is not done and after the second it is.
        Jugar("wait 1");
        Assert.False(Investigacion._field);
        Jugar("wait 1.5");
        Assert.True(Investigacion._field && Globals.habilitadoField);
        Assert.False(Investigacion._investigando_field);
        Assert.True(invest.btnField.check.activeSelf);
        Assert.True(Sono("skill"));
        Assert.False(game.iconoEdificioField.interactable);
        // Having the research is not enough to make the building icon usable; it also needs enough
        // levels, which are added here.
        Jugar("Utils sumarNiveles 50", "wait 1");
        Assert.True(game.iconoEdificioField.interactable && game.iconoAddField.interactable);
        Reiniciar();
        Assert.True(Investigacion._field && Globals.habilitadoField && invest.btnField.check.activeSelf);
        // After the restart the button bar is full, so the saved result rebuilds the UI and not
        // only the flag.
        Assert.Equal(1f, invest.btnField.orange.fillAmount);
    }

    [Fact]
    public void UnaInvestigacionEnCursoNoSeRepiteNiTerminaTrasBorrarLaPartida()
    {
        // The second request for the same research adds no second event, since the event text
        // holds exactly one line.
        Jugar("Investigacion investigar war", "Investigacion investigar war");
        Assert.Equal("Researching: War.\n", Eventos);
        // A hard reset confirmed with X, followed by enough waiting for the research to finish,
        // leaves no trace of it.
        Jugar("IdleUniverse borrarPartida", "key X", "wait 3");
        Assert.False(Investigacion._war || Globals.habilitadoWar || Investigacion._investigando_war);
        Assert.False(invest.btnWar.check.activeSelf);
    }

    [Fact]
    public void UnaHabilidadSePagaUnaVezYAplicaSuMultiplicador()
    {
        // The extra resources are replaced by fixed amounts so the cost of the skill can be read
        // off exactly.
        Jugar("Utils superRecursos", "wait 0.3");
        game.carbono = 20000; game.primalCores = 20000;
        Skills skills = game.skills;
        Jugar("click pointer1");
        Assert.True(Skills._pointer1);
        Assert.Equal(1.5f, Globals.MULT_CLICK);
        // From 20000 of each resource, pointer1 leaves 5000 carbon and 10000 primal cores, so it
        // costs 15000 and 10000.
        Assert.Equal(5000f, game.carbono);
        Assert.Equal(10000f, game.primalCores);
        Assert.Same(skills.skill_button_comprado, skills.pointer1.GetComponent<UnityEngine.UI.Image>().sprite);
        // A second click does not charge again, and one manual carbon click then adds 1.5 under
        // the new multiplier: 5000 + 1.5 = 5001.5.
        Jugar("click pointer1", "Botones sumarCarbono");
        Assert.Equal(5001.5f, game.carbono);
        Assert.Equal(1.5f, Globals.MULT_CLICK);
    }

    [Fact]
    public void SinRecursosLaHabilidadNoSePuedePulsar()
    {
        // With no resources the button is not interactable, and the player reports that instead of
        // clicking it.
        Jugar("wait 0.3", "click pointer1");
        Assert.False(Skills._pointer1);
        Assert.Equal(1f, Globals.MULT_CLICK);
        Assert.Contains("pointer1 is not interactable", salida);
        Jugar("Utils superRecursos", "wait 0.3");
        // Enough primal cores but no carbon still blocks the purchase, and the carbon stays at
        // zero.
        game.carbono = 0;
        Jugar("click pointer1");
        Assert.False(Skills._pointer1);
        Assert.Equal(0f, game.carbono);
    }
}
