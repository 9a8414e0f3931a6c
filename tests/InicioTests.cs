/*
 * Checks start-up: loading done, the played flag stored, a carbon click, production each second
 * and, within 30 seconds, a save that also shows the maxLevel stat in the log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InicioTests : Juego
{
    [Fact]
    public void ArrancaCargaYRecolectaCarbonoConUnClick()
    {
        Assert.True(game.lineaLoading.rectTransform.localScale.x >= 1f);
        Assert.True(game.loadingObject == null);
        Assert.Equal(1, PlayerPrefs.GetInt("yajugado"));
        Jugar("Botones sumarCarbono");
        Assert.Equal(1f, game.carbono);
        Assert.StartsWith("1 (", game.txtCarbono.text);
    }

    [Fact]
    public void ProduceCadaSegundoYGuardaCada30Segundos()
    {
        float oxigeno = game.oxigeno;
        Jugar("wait 1");
        Assert.True(game.oxigeno > oxigeno);
        Jugar("wait 30");
        // The Kongregate stub only logs, so the submitted stat shows up as a log line.
        Assert.Contains(salida, l => l == "log: Kongregate stat maxLevel = 1");
        Assert.Contains("Game saved.", Eventos);
        Assert.True(PlayerPrefs.HasKey("jugador"));
    }
}
