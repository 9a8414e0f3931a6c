/*
 * Drives the colony side of the game through the test base Juego: each Jugar string is a player
 * line, such as a handler call, a shift-held call or a wait, and the tests then read fields of the
 * game, Globals and Estadisticas. They check gathering by click, creating people, building,
 * assigning and removing workers and production each second, including that nothing happens
 * without resources or room.
 */
using UnityEngine;
using Xunit;

// Gathering, people, buildings, workers and production.
public class ColoniaTests : Juego
{
    void Comida(int clicks)
    {
        for (int i = 0; i < clicks; i++) Jugar("Botones sumarComida");
    }

    [Fact]
    public void RecogerCarbonoYComidaAManoSumaClicksYXP()
    {
        float xp = game.nivel.XP;
        Jugar("Botones sumarCarbono", "Botones sumarComida");
        Assert.Equal(Globals.SUMA_CARBONO * Globals.MULT_CLICK, game.carbono);
        Assert.Equal(Globals.SUMA_COMIDA * Globals.MULT_CLICK, game.comida);
        // Two clicks on different resources count once each in CLICKED_CARBON and CLICKED_FOOD and
        // twice in nClicks.
        Assert.Equal(2f, Estadisticas.nClicks);
        Assert.Equal(1f, Estadisticas.CLICKED_CARBON);
        Assert.Equal(1f, Estadisticas.CLICKED_FOOD);
        // A lower bound: at least two XP_CLICK_RESOURCE on top of the starting XP.
        Assert.True(game.nivel.XP >= xp + 2 * game.nivel.XP_CLICK_RESOURCE);
    }

    [Fact]
    public void CrearPersonaCuestaComidaYSubeElPrecio()
    {
        // 45 clicks give exactly the first person's price, so food falls to 0 and the price
        // becomes 45 * MULT_PERSONA; the second crearPersona, with no food left, creates nobody.
        Comida(45);
        Jugar("Botones crearPersona");
        Assert.Equal(1f, game.poblacionTotal);
        Assert.Equal(0f, game.comida, 3);
        Assert.Equal(45f * Globals.MULT_PERSONA, Globals.COMIDA_PERSONA, 3);
        Assert.Contains("Person created.", Eventos);
        Jugar("Botones crearPersona");
        Assert.Equal(1f, game.poblacionTotal);
    }

    [Fact]
    public void SinSitioNoSeCreaNadieYShiftCreaDiez()
    {
        // Without a module there is room for 3 people, so the fourth call creates nobody.
        Jugar("Utils superRecursos", "Botones crearPersona", "Botones crearPersona", "Botones crearPersona", "Botones crearPersona");
        Assert.Equal(3f, game.poblacionTotal);
        // Shift does ten at a time: one module raises the room from 3 to 6, as the next test
        // shows, so ten modules give 33, and three shift creations take 3 up to 33.
        Jugar("shift Botones construirEdificio modulo", "shift Botones crearPersona");
        Assert.Equal(13f, game.poblacionTotal);
        Jugar("shift Botones crearPersona", "shift Botones crearPersona");
        Assert.Equal(33f, game.poblacionTotal);
    }

    [Fact]
    public void ConstruirPagaSubeElPrecioYAnotaElEvento()
    {
        Jugar("Utils superRecursos");
        float carbono = game.carbono;
        Jugar("Botones construirEdificio modulo");
        Assert.Equal(1f, game.modulos);
        // The first module costs 120 carbon and lifts the next price to 120 * MULT_MODULO;
        // precision 0 compares the large float sums rounded to whole units.
        Assert.Equal(carbono - 120f, game.carbono, 0);
        Assert.Equal(120f * Globals.MULT_MODULO, Globals.PRECIO_MODULO_0, 3);
        Assert.Equal(6f, game.poblacionMax);
        Assert.StartsWith("Module built.", Eventos);
        foreach (string edificio in new[] { "rascacielos", "sintCarbono", "sintPrimal", "sintOxigeno", "huerta", "field", "hangar" })
            Jugar("shift Botones construirEdificio " + edificio);
        Assert.Equal(10f, game.rascacielos);
        Assert.Equal(10f, game.recolectoresCarbono);
        Assert.Equal(10f, game.recolectoresPrimal);
        Assert.Equal(110f, game.recolectoresOxigeno);
        Assert.Equal(10f, game.huertas);
        Assert.Equal(10f, game.fields);
        Assert.Equal(210f, game.hangar);
        // One module plus ten of each of the seven other buildings gives 71.
        Assert.Equal(71f, Estadisticas.TOTAL_BUILDINGS);
    }

    [Fact]
    public void SinRecursosNoSeConstruyeNada()
    {
        // Without resources no count or price moves and no event is written, so Eventos stays
        // empty.
        Jugar("Botones construirEdificio modulo", "shift Botones construirEdificio sintCarbono", "Botones construirEdificio hangar");
        Assert.Equal(0f, game.modulos);
        Assert.Equal(0f, game.recolectoresCarbono);
        Assert.Equal(0f, game.hangar);
        Assert.Equal(120f, Globals.PRECIO_MODULO_0);
        Assert.Equal("", Eventos);
    }

    [Fact]
    public void AsignarYQuitarTrabajadores()
    {
        Jugar("Utils superRecursos", "shift Botones construirEdificio modulo", "shift Botones crearPersona", "Botones crearPersona");
        // The ten shift-created people plus one more make 11; ten go to carbon and one to primal,
        // so all 11 work.
        Jugar("shift Botones asignarTrabajador sintCarbono", "Botones asignarTrabajador sintPrimal");
        Assert.Equal(10f, game.nPersonasCarbono);
        Assert.Equal(1f, game.nPersonasPrimal);
        Assert.Equal(11f, game.poblacionTrabajando);
        Assert.StartsWith("Worker added to Primal Cores Synthesizer.", Eventos);
        // With every person already at work, the orchard gets nobody.
        Jugar("Botones asignarTrabajador huerta", "Botones asignarTrabajador field");
        Assert.Equal(0f, game.nPersonasHuerta);
        Jugar("shift Botones eliminarTrabajador sintCarbono", "Botones eliminarTrabajador sintPrimal");
        Assert.Equal(0f, game.poblacionTrabajando);
        Assert.StartsWith("Worker removed from Primal Cores Synthesizer.", Eventos);
    }

    [Fact]
    public void QuitarTrabajadorDeHuertaYDeCampoAnotaSuRetirada()
    {
        Jugar("Utils superRecursos", "shift Botones construirEdificio modulo", "Botones crearPersona", "Botones crearPersona");
        Jugar("Botones asignarTrabajador huerta", "Botones asignarTrabajador field");
        Jugar("Botones eliminarTrabajador huerta");
        Assert.StartsWith("Worker removed from Orchard Matrix.", Eventos);
        Jugar("Botones eliminarTrabajador field");
        Assert.StartsWith("Worker removed from Generic Food Field", Eventos);
        // Both removals leave nobody working.
        Assert.Equal(0f, game.poblacionTrabajando);
    }

    [Fact]
    public void CadaSegundoProducenLosTrabajadores()
    {
        Jugar("Utils superRecursos", "Botones construirEdificio sintCarbono", "Botones crearPersona", "Botones asignarTrabajador sintCarbono");
        // Carbon is read between two waits so the gain covers exactly one second, which must equal
        // produccionCarbono, one worker times 1.02 times AUTO_CARBONO.
        Jugar("wait 1");
        float carbono = game.carbono;
        Jugar("wait 1");
        Assert.Equal(1f * 1.02f * Globals.AUTO_CARBONO, game.produccionCarbono, 3);
        Assert.Equal(carbono + game.produccionCarbono, game.carbono, 0);
    }
}
