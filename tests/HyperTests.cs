/*
 * Checks hyper-travel: buying bonuses with terra score, confirming through a VentanaConfirm
 * window, the reset that follows and the warning when resources fall short. HayConfirmacion tells
 * whether any confirmation window exists at that moment.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Hyper-travel.
public class HyperTests : Juego
{
    bool HayConfirmacion { get { return Engine.objects.Any(o => o.GetComponent<VentanaConfirm>() != null); } }

    [Fact]
    public void ElHiperviajeReiniciaConservandoLosBonusComprados()
    {
        Jugar("Utils superRecursos", "Investigacion investigar hypertravel", "wait 3", "click verichip", "click btnHyperTravel");
        // The click doubles MULT_GENERAL_PRODUCCION; the travel later sets it back to 1 while the
        // bought bonus stays.
        Assert.Equal(2f, Globals.MULT_GENERAL_PRODUCCION);
        Assert.True(game.pantallaHyper.activeSelf);
        Jugar("HyperTravel mouseOver 1");
        HyperTravel hyper = Componente<HyperTravel>();
        Assert.Equal("Cost: 250,000 TS.", hyper.txtBonusCost.text);
        Assert.Equal("+2% XP Gained.", hyper.txtDescBonus.text);
        Jugar("HyperTravel comprarBonus xp");
        // The bonus costs 250,000 and 250,000 is left, so the score was 500,000 before.
        Assert.Equal(250000f, game.terraScore);
        Assert.Equal(Color.green, hyper.bonus1.color);
        Assert.True(Sono("pim"));
        Jugar("HyperTravel confirmarHyperTravel", "HyperTravel confirmarHyperTravel");
        // Asking twice still leaves a single confirmation window.
        Assert.Single(Engine.objects, o => o.GetComponent<VentanaConfirm>() != null);
        Jugar("click btnYes");
        Assert.Equal(0f, game.carbono);
        Assert.Equal(1f, game.nivel.nivel);
        Assert.Equal(1.02f, Globals.MULT_XP);
        Assert.Equal(1f, Globals.MULT_GENERAL_PRODUCCION);
        // The bought bonus's price grows 3.5 times; bonus 0, not bought, stays at 300,000.
        Assert.Equal(250000f * 3.5f, HyperTravel.PRECIO_BONUS1);
        Assert.Equal(300000f, HyperTravel.PRECIO_BONUS0);
        Assert.Equal(Color.white, hyper.bonus1.color);
        Assert.False(HayConfirmacion);
        Assert.True(hyper.wormhole.activeSelf && Sono("hyper"));
        Assert.True(Objeto("panelMsg").activeSelf);
        Assert.Equal("Hyper-Travel completed. Bonuses:\n+2% XP", Objeto("txtMsg").GetComponent<Text>().text);
        Jugar("MsgSystem abrirMensaje", "wait 4");
        // After the message is opened and 4 s pass, both the wormhole and the message are gone.
        Assert.False(hyper.wormhole.activeSelf || Objeto("panelMsg").activeSelf);
    }

    [Fact]
    public void SinRecursosAvisaYCancelarCierraLaVentana()
    {
        Jugar("HyperTravel confirmarHyperTravel", "click btnNo");
        Assert.False(HayConfirmacion);
        // Yes without enough resources shows WARNING_RESOURCES_HYPERTRAVEL and keeps the
        // confirmation window open.
        Jugar("HyperTravel confirmarHyperTravel", "click btnYes");
        Warning aviso = Componente<Warning>();
        Assert.Equal(Warning.WARNING_RESOURCES_HYPERTRAVEL, aviso.texto.text);
        Assert.True(HayConfirmacion);
        Jugar("Warning cerrar");
        Assert.True(Sono("ok"));
        Assert.DoesNotContain(Engine.objects, o => o.GetComponent<Warning>() != null);
    }
}
