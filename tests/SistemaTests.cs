/*
 * Checks sound, events, warnings, the debug helpers and the stats sent to Kongregate. The checks
 * read the text lines that the player writes for sounds and logs, and the settings are saved and
 * read back after a restart.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Sound, events, warnings, debug helpers and Kongregate stats.
public class SistemaTests : Juego
{
    [Fact]
    public void ElSonidoSuenaASuVolumenYLaConfiguracionSeGuarda()
    {
        Jugar("Sonido playSound levelUp");
        // The number in brackets is the volume used to play the clip.
        Assert.Contains("sound: levelUp (1)", salida);
        // Each toggle is set before its config command reads it.
        Jugar("set toggleSound false", "Config toggleSnd", "set toggleMusic false", "Config toggleMsc", "Sonido playSound alarm");
        Assert.Contains("sound: alarm (-0.3)", salida);
        Assert.Contains("sound: music stops", salida);
        Jugar("Config save");
        Reiniciar();
        Assert.False(game.config.soundOn || game.config.musicOn);
        // With sound turned off the saved sound volume loads as zero.
        Assert.Equal(0f, Globals.volumenSnd);
        Assert.False(game.config.toggleMusic.isOn);
    }

    [Fact]
    public void ElEventoMasNuevoVaArribaYSePuedenBorrar()
    {
        Jugar("Events addEvent save", "Events addEvent levelup");
        // The event added last is shown first.
        Assert.Equal("Level Up.\nGame saved.\n", Eventos);
        Jugar("Botones clearEvents");
        Assert.Equal("", Eventos);
        // Clearing the events also scrolls the list back to the top.
        Assert.Equal(0f, game.evnts.scrll.verticalNormalizedPosition);
    }

    [Fact]
    public void UnAvisoSuenaYSeCierra()
    {
        // A restart right after the start makes the load show a warning about the time spent
        // offline.
        Reiniciar();
        Assert.True(Sono("warn"));
        Assert.StartsWith("While you were offline", Componente<Warning>().texto.text);
        Jugar("Warning cerrar");
        Assert.True(Sono("ok"));
        // Closing the warning removes it from the scene.
        Assert.DoesNotContain(Engine.objects, o => o.GetComponent<Warning>() != null);
    }

    [Fact]
    public void LasAyudasDeDepuracionDanRecursosYNiveles()
    {
        Jugar("Utils superRecursos");
        // The carbon is compared within a tolerance of 1e10.
        Assert.Equal(1.5e13f, game.carbono, 1e10f);
        Assert.Equal(500000f, game.terraScore);
        Assert.True(Globals.habilitadoWar && Globals.habilitadoHyperTravel);
        Jugar("Utils sumarNiveles 5");
        // The debug helper sets the level to 50000, so adding five gives 50005.
        Assert.Equal(50005f, game.nivel.nivel);
    }

    [Fact]
    public void KongregateRecibeElNivelMaximo()
    {
        // Four levels from level 1 reach 5, and the thirty seconds give the stat time to be
        // reported.
        Jugar("Utils sumarNiveles 4", "wait 30");
        Assert.Contains("log: Kongregate stat maxLevel = 5", salida);
    }
}
