/*
 * Plays battles on the universe map, with War and UniverseMap found through Componente. Batalla
 * hovers a planet, attacks, lets 0.1 s waits pass until the war stops, closes the result window
 * and checks that the map is back. The tests cover a won battle that stays won after Reiniciar, a
 * lost one and the damage that units deal and take.
 */
using UnityEngine;
using Xunit;

// The universe map and war.
public class GuerraTests : Juego
{
    War war { get { return Componente<War>(); } }
    UniverseMap mapa { get { return Componente<UniverseMap>(); } }

    void Batalla(string planeta)
    {
        Jugar("hover " + planeta, "wait 0.1", "click btnAtacar");
        Assert.True(mapa.panelBatalla.activeSelf);
        Assert.False(mapa.planetas.activeSelf);
        // The war sets juegoParado again when it ends; 600 steps of 0.1 s cap it at 60 seconds of
        // game time.
        for (int i = 0; i < 600 && !war.juegoParado; i++) Jugar("wait 0.1");
        Assert.True(war.ventanaWarOver.activeSelf);
        Jugar("War cerrarPantallaWarOver");
        Assert.True(mapa.planetas.activeSelf && mapa.panelInfoPlaneta.activeSelf);
    }

    [Fact]
    public void UnPlanetaGanadoQuedaConquistadoYGuardado()
    {
        Jugar("Utils superRecursos", "wait 1", "click iconoUniverseScreen");
        Assert.False(game.canvasUI.enabled);
        Jugar("hover Riux", "wait 0.1");
        Assert.Equal("Riux", mapa.nombrePlaneta.text);
        // Riux, at index 1 in the scene, has atmosphere 200.
        Assert.Equal("200 Points.", mapa.txtAtmosfera.text);
        Assert.True(mapa.btnAtacar.interactable);
        Jugar("shift Army crearUnidad battleship", "shift Army crearUnidad battleship");
        for (int i = 0; i < 10; i++) Jugar("shift Army addArmor battleship", "shift Army addAttack battleship");
        Jugar("War speedUp");
        Batalla("albertreen");
        Assert.Equal("You Win!", war.textoWinLose.text);
        Assert.True(mapa.albertreen.GetComponent<Planeta>().conquered);
        Jugar("wait 0.1");
        // A conquered planet can no longer be attacked, so after a frame the attack button is off.
        Assert.False(mapa.btnAtacar.interactable);
        // An empty hover clears the planet under the pointer before the war help opens.
        Jugar("hover", "UniverseMap panelWarHelp");
        Assert.True(mapa.warHelp.activeSelf && !mapa.planetas.activeSelf);
        Jugar("UniverseMap goBack");
        Assert.True(game.canvasUI.enabled);
        Reiniciar();
        // After Reiniciar the conquest is still there, and Riux, never fought, is not conquered.
        Assert.True(mapa.albertreen.GetComponent<Planeta>().conquered);
        Assert.False(mapa.riux.GetComponent<Planeta>().conquered);
    }

    [Fact]
    public void LasUnidadesPerdidasNoAtacanNiVuelven()
    {
        Planeta albertreen = mapa.albertreen.GetComponent<Planeta>();
        albertreen.escudo = 0;
        albertreen.spaceships = 0;
        Jugar("Utils superRecursos", "shift Army crearUnidad battleship", "shift Army crearUnidad mothership", "shift Army crearUnidad tank",
              "shift Army addArmor battleship", "shift Army addArmor battleship", "shift Army addArmor battleship", "Army addAttack battleship",
              "shift Army addArmor tank", "shift Army addAttack tank", "War speedUp");
        Batalla("albertreen");
        Assert.Equal("You Lose!", war.textoWinLose.text);
        // The damage text changes during the battle, and both values must appear among the lines
        // seen.
        Assert.Contains("txtDamage: 3.33 damage dealt by your battleships, tanks and soldiers to the enemy towers and army.", salida);
        Assert.Contains("txtDamage: 0.94 damage dealt by your battleships, tanks and soldiers to the enemy towers and army.", salida);
        Assert.Equal("0.00 / 10 (0.00 HP)", war.txtPointsTanks.text);
        Assert.Equal("0 Points.", mapa.txtEscudo.text);
        Assert.Equal("4.57 / 5 (45.72 HP)", war.txtTorres.text);
    }

    [Fact]
    public void UnaBatallaPerdidaNoConquistaNada()
    {
        Jugar("Utils superRecursos");
        // Resources alone, with no units built, lose the battle against Riux.
        Batalla("Riux");
        Assert.Equal("You Lose!", war.textoWinLose.text);
        Assert.False(mapa.riux.GetComponent<Planeta>().conquered);
    }
}
