/*
 * Checks the space trip: it starts, its timer runs, a message appears when the ship returns, and
 * the haul shows up as panels to collect. Each haul part is a resource, XP with harvesting of a
 * planet, or a unique object that can be kept or lost. A kept object is listed, saved, and can be
 * traded for terra score.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// A space trip, its haul and the unique objects.
public class ViajeTests : Juego
{
    SpaceTrip viaje { get { return game.btnSpacetrip.GetComponent<SpaceTrip>(); } }
    /// <summary>
    /// Counts only active panels, so closed ones are not included.
    /// </summary>
    int Paneles<T>() where T : Component { return Engine.objects.Count(o => o.GetComponent<T>() != null && o.activeInHierarchy); }

    void Volver()
    {
        Jugar("Utils superRecursos", "Investigacion investigar spacetrip", "wait 3");
        // The trip costs 200000 primal cores, as the assert below shows.
        game.primalCores = 300000;
        Jugar("wait 1");
        Assert.True(game.btnSpacetrip.interactable);
        Jugar("click btnSpacetrip");
        Assert.True(viaje.viajando);
        Assert.Equal(100000f, game.primalCores);
        Assert.StartsWith("Space Travel initialized.", Eventos);
        // 125 seconds fill half the bar, and 126 more bring the ship back with a message.
        Jugar("wait 125");
        Assert.Equal(0.5f, viaje.orange.fillAmount, 2);
        Assert.False(Objeto("panelMsg").activeSelf);
        Jugar("wait 126");
        Assert.True(Objeto("panelMsg").activeSelf);
        Assert.StartsWith("Your spaceship is back", Objeto("txtMsg").GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(Sono("msg"));
    }

    void Viajar(int semilla)
    {
        Volver();
        // The random seed is set just before the message is opened, so the haul drawn is the same
        // on every run.
        Random.InitState(semilla);
        Jugar("MsgSystem abrirMensaje");
        Assert.False(Objeto("panelMsg").activeSelf);
        Assert.True(viaje.pantallaViajeEspacial.activeSelf);
        Assert.StartsWith("Space Travel finished.", Eventos);
    }

    [Fact]
    public void UnViajeVuelveConSuBotinYSeRecogeCadaCosa()
    {
        Viajar(29);
        Assert.Equal(2, Paneles<PanelItemNave>());
        Assert.EndsWith(" Primal Cores Found.", Componente<PanelItemNave>().texto.text);
        float primal = game.primalCores;
        Jugar("PanelItemNave collect");
        Assert.True(game.primalCores > primal);
        Assert.Equal(1, Paneles<PanelItemNave>());
        // Collecting the first panel removes it, and the one left offers to start harvesting.
        Assert.StartsWith("Start Harvesting: ", Componente<PanelItemNave>().txtBtnCollect.text);
        float xp = game.nivel.XP;
        Jugar("PanelItemNave collect");
        // Collecting the last item ends the trip and closes its screen.
        Assert.False(viaje.pantallaViajeEspacial.activeSelf || viaje.viajando);
        Assert.Equal(0, Paneles<PanelItemNave>());
        Assert.True(game.nivel.XP > xp);
        float ts = game.terraScore, cosecha = viaje.cantidadHarvest;
        Assert.True(cosecha > 0 && viaje.panelHarvestPlanet.activeSelf);
        Jugar("wait 1");
        // Each second moves terra score from what is left to harvest into the player's total.
        Assert.Equal(ts + (cosecha - viaje.cantidadHarvest), game.terraScore, 0);
        Assert.Equal(viaje.cantidadHarvest + " TS Left.", viaje.txtharvestLeft.text);
    }

    [Fact]
    public void UnObjetoUnicoPerdidoSeAvisaConSuIcono()
    {
        Viajar(7);
        Assert.Equal(1, Paneles<PanelItemNave>());
        Assert.Same(viaje.iconoObjectoUnico, Componente<PanelItemNave>().icono.sprite);
        Assert.Contains("UNIQUE OBJECT", Componente<PanelItemNave>().texto.text);
    }

    [Fact]
    public void ElMensajeDelViajeSinAbrirTrasUnHiperviajeAbreElBotin()
    {
        Volver();
        // A hyper-travel done while the trip message is still unopened replaces the message text.
        Jugar("Utils superRecursos", "Investigacion investigar hypertravel", "wait 3", "HyperTravel confirmarHyperTravel", "click btnYes");
        Assert.StartsWith("Hyper-Travel completed.", Objeto("txtMsg").GetComponent<UnityEngine.UI.Text>().text);
        // Opening the message still shows the haul that was waiting.
        Jugar("MsgSystem abrirMensaje");
        Assert.True(viaje.pantallaViajeEspacial.activeSelf);
        Assert.StartsWith("Space Travel finished.", Eventos);
    }

    [Fact]
    public void UnObjetoUnicoSeGuardaSeListaSeCambiaYSeConserva()
    {
        Viajar(2);
        // The first collect of a unique object offers to store it, and the second stores it.
        Jugar("PanelItemNave collect");
        Assert.Equal("Store object.", Componente<PanelItemNave>().txtBtnCollect.text);
        Jugar("PanelItemNave collect");
        Assert.Single(Objetos.objectList);
        Assert.Equal(1f, game.uniqueObjects);
        Jugar("click btnObjetos");
        Assert.True(game.pantallaObjetos.activeSelf && game.btnCerrarPantallaObjetos.activeSelf);
        Assert.Equal(Objetos.objectList[0].texto, Componente<PanelObjeto>().texto.text);
        // The stored object and its count survive a restart.
        Reiniciar();
        Assert.Single(Objetos.objectList);
        Assert.Equal(1f, game.uniqueObjects);
        Jugar("click btnObjetos");
        Assert.Equal(1, Paneles<PanelObjeto>());
        float ts = game.terraScore;
        // Trading the object with option 2 adds 10000 terra score and removes it from the list,
        // the count and the screen.
        Jugar("PanelObjeto tradeObjecto 2");
        Assert.Equal(ts + 10000f, game.terraScore);
        Assert.Empty(Objetos.objectList);
        Assert.Equal(0f, game.uniqueObjects);
        Assert.Equal(0, Paneles<PanelObjeto>());
    }
}
