/*
 * Checks that clicks fill the XP bar and raise the level. The tests also expect that levels added
 * by another route raise the XP needed for the next level and the minimum resource for a space
 * trip.
 */
using UnityEngine;
using Xunit;

// Levels and XP.
public class NivelTests : Juego
{
    [Fact]
    public void LosClicksLlenanLaBarraYSubenDeNivel()
    {
        Jugar("Botones sumarCarbono");
        // The bar fill must be the ratio of XP to the XP needed, within four decimals.
        Assert.Equal(game.nivel.XP / Nivel.xpNeeded, game.nivel.marcador.fillAmount, 4);
        Assert.True(game.nivel.marcador.fillAmount > 0.01f);
        // The loop is capped at 100 clicks, so a broken level-up ends in a failed assert rather
        // than an endless loop.
        for (int i = 0; i < 100 && game.nivel.nivel < 2; i++) Jugar("Botones sumarCarbono");
        Assert.Equal(2f, game.nivel.nivel);
        Assert.StartsWith("Level Up.", Eventos);
        Assert.True(Sono("levelUp"));
        Assert.Equal("Level 2", game.nivel.txtNivel.text);
        Assert.True(game.nivel.marcador.fillAmount < 0.05f);
        // At level 2 the trip minimum is 6000, and at level 6 it is 18000, both equal to 3000
        // times the level.
        Assert.Equal(6000f, SpaceTrip.CANTIDAD_MINIMA_RECURSO);
    }

    [Fact]
    public void UnNivelSubidoDesdeFueraCuentaParaLaXPSiguiente()
    {
        Jugar("Utils sumarNiveles 5", "wait 0.1");
        Assert.Equal(6f, game.nivel.nivel);
        // At level 6 the XP needed is 80*6 + 6*20 = 600.
        Assert.Equal(80f * 6 + 6 * 20, Nivel.xpNeeded);
        Assert.Equal(18000f, SpaceTrip.CANTIDAD_MINIMA_RECURSO);
        // Adding 600 for level 6 plus 80*7 + 7*20 = 700 for level 7 moves the level from 6 to 8 in
        // one call.
        game.nivel.addXP(80f * 6 + 6 * 20 + 80f * 7 + 7 * 20);
        Assert.Equal(8f, game.nivel.nivel);
    }
}
