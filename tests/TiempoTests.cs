/*
 * Checks oxygen shortage and the production paid for time spent offline. One test drives oxygen to
 * zero and expects an alarm, deaths only while it lasts, and no deaths once production is
 * restored. The other tests change the saved time before loading, to simulate a long absence or a
 * clock that has gone back.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Oxygen and offline production.
public class TiempoTests : Juego
{
    /// <summary>
    /// Takes the newest warning, since earlier ones may still be in the scene.
    /// </summary>
    Warning Aviso { get { return Engine.objects.Select(o => o.GetComponent<Warning>()).Last(w => w != null); } }

    [Fact]
    public void SinOxigenoAvisaYMuereGenteSoloMientrasFalta()
    {
        Jugar("Utils superRecursos");
        // Eleven shifted module builds and 32 shifted people push oxygen production below zero.
        for (int i = 0; i < 11; i++) Jugar("shift Botones construirEdificio modulo");
        for (int i = 0; i < 32; i++) Jugar("shift Botones crearPersona");
        Jugar("wait 1");
        Assert.True(game.produccionOxigeno < 0);
        Assert.Equal(Warning.WARNING_OXYGEN_PRODUCTION, Aviso.texto.text);
        while (game.oxigeno > 0) Jugar("wait 1");
        Jugar("wait 1");
        Assert.Equal(Warning.WARNING_OXYGEN, Aviso.texto.text);
        Assert.True(Sono("alarm"));
        float poblacion = game.poblacionTotal;
        Jugar("wait 16");
        Assert.True(game.poblacionTotal < poblacion);
        Assert.StartsWith("Person died.", Eventos);
        // Two shifted oxygen builds restore production, and a short wait lets it take effect
        // before the population is counted again.
        Jugar("shift Botones construirEdificio sintOxigeno", "shift Botones construirEdificio sintOxigeno", "wait 2");
        poblacion = game.poblacionTotal;
        Jugar("wait 20");
        Assert.Equal(poblacion, game.poblacionTotal);
    }

    void VolverTrasMinutos(double minutos)
    {
        // Builds one carbon producer with one worker and saves on quit, so offline carbon has a
        // known rate.
        Jugar("Utils superRecursos", "Botones construirEdificio sintCarbono", "Botones crearPersona", "Botones asignarTrabajador sintCarbono", "quit");
        // The saved time is set to the chosen number of minutes in the past; a negative number
        // puts it in the future.
        PlayerPrefs.SetString("time", DateTime.Now.AddMinutes(-minutos).ToString());
        PlayerPrefs.Save();
        Iniciar();
    }

    [Fact]
    public void AlVolverSePagaElTiempoFueraHasta720Minutos()
    {
        VolverTrasMinutos(1000);
        // Carbon per second for one worker, with the factors the test expects.
        float produccion = 1f * 1f * (1f * 1.02f) * 1.5f * 1f;
        // After 1000 minutes away, only 720 minutes' worth is paid: the rate times 720 * 60
        // seconds.
        Assert.Contains(Utils.representarNumero((float)(produccion * 720.0 * 60)) + " Carbon.", Aviso.texto.text);
        Assert.Contains("You were offline for 1,000", Aviso.texto.text);
        Assert.True(Sono("warn"));
    }

    [Fact]
    public void UnRelojAtrasadoVaciaLaColonia()
    {
        VolverTrasMinutos(-60);
        Assert.StartsWith("Oh, so you have been cheating.", Aviso.texto.text);
        Assert.Equal(0f, game.carbono);
        // After a time in the future, carbon, people and collectors go to zero, while food is set
        // to 100.
        Assert.Equal(100f, game.comida);
        Assert.Equal(0f, game.poblacionTotal);
        Assert.Equal(0f, game.recolectoresCarbono);
    }
}
