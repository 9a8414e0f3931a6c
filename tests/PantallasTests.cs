/*
 * Checks the info panel text shown on hover and its pop-ups. Pointing at an element shows its
 * text, and leaving it clears the text and hides the stats pop-up. The tests also check that
 * opening one full screen closes the others and their close buttons. Separately, a player can
 * choose not to see the welcome screen again, and that choice survives a restart.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The info panel, pop-ups and screens.
public class PantallasTests : Juego
{
    [Fact]
    public void ElPanelDeInfoMuestraLoQueSeSenala()
    {
        Jugar("Botones elementMouseHover carbono");
        // The carbon hover text must match the global string exactly, not just begin the same way.
        Assert.Equal(Globals.TEXTO_CARBONO, game.txtPanelInfo.text);
        Jugar("Botones elementMouseHover stats");
        Assert.True(Objeto("popUpStats").activeSelf);
        Jugar("Botones elementMouseExit");
        Assert.Equal("", game.txtPanelInfo.text);
        Assert.False(Objeto("popUpStats").activeSelf);
        Jugar("Army elementMouseHover battleship");
        Assert.StartsWith("Create new Battleship.", game.txtPanelInfo.text);
        Jugar("Derricks elementMouseHover derrick0");
        // Derrick costs are shown with thousands separators.
        Assert.Equal("Upgrade Derrick 1.\nCost: 80,000 Primal Cores.", game.txtPanelInfo.text);
        // Changing the build cost multiplier does nothing to the text until the texts are rebuilt.
        Globals.MULT_PRECIOS_CONSTRUCCION = 0.5f;
        Globals.actualizarTextos();
        Jugar("Botones elementMouseHover hangar");
        // Under the 0.5 multiplier the hangar shows 25,000 carbon and 32,500 primal cores.
        Assert.StartsWith("Hangar. Air units will be stored in them.\nCost: 25,000 Carbon, 32,500 Primal Cores", game.txtPanelInfo.text);
        // A skill must be configured before the pop-up opens, because the pop-up shows that
        // skill's description.
        Jugar("Derricks elementMouseExit", "Skills configurarSkill pointer1", "Skills activarPopUp");
        Assert.True(Objeto("popUp").activeSelf);
        Assert.StartsWith(Skills.DES_SKILL_POINTER_1, Objeto("popUp").GetComponentInChildren<Text>().text);
        Jugar("Skills desactivarPopUp");
        Assert.False(Objeto("popUp").activeSelf);
    }

    [Fact]
    public void UnaPantallaALaVezConSuBotonDeCerrar()
    {
        Jugar("Botones pantallaSkills");
        Assert.True(game.pantallaSkills.activeSelf && game.btnCerrarpantallaSkills.activeSelf);
        // Opening Research closes Skills and also its close button.
        Jugar("Botones pantallaResearch");
        Assert.True(game.pantallaResearch.activeSelf);
        Assert.False(game.pantallaSkills.activeSelf || game.btnCerrarpantallaSkills.activeSelf);
        // The close button plays a low button sound and hides both the screen and itself.
        Jugar("click btnCerrarpantallaResearch");
        Assert.False(game.pantallaResearch.activeSelf || game.btnCerrarpantallaResearch.activeSelf);
        Assert.True(Sono("buttonLow"));
        Jugar("Botones pantallaAyuda");
        Assert.True(game.pantallaHelp.activeSelf);
        Jugar("Botones pantallaNews");
        Assert.True(game.pantallaNews.activeSelf && !game.pantallaHelp.activeSelf);
        // The config screen can stay open on top of the hyper screen, unlike the other pairs
        // checked here.
        Jugar("Botones pantallaHyper", "Config abrirPantalla");
        Assert.True(game.pantallaHyper.activeSelf && game.pantallaConfig.activeSelf && !game.pantallaNews.activeSelf);
        Jugar("click btnCerrarPantallaConfig", "click btnCerrarPantallaHyper");
        Assert.False(game.pantallaConfig.activeSelf || game.pantallaHyper.activeSelf);
        // Opening export closes the roulette screen, and a close button for an unopened screen
        // stays hidden.
        Jugar("Botones pantallaRuleta", "Botones pantallaExport");
        Assert.True(game.pantallaExport.activeSelf && game.btnCerrarPantallaExport.activeSelf);
        Assert.False(game.pantallaRuleta.activeSelf || game.btnCerrarPantallaDerricks.activeSelf);
        // Opening derricks closes the roulette screen in the same way.
        Jugar("Botones pantallaRuleta", "Botones pantallaDerricks");
        Assert.False(game.pantallaRuleta.activeSelf);
    }

    [Fact]
    public void LaBienvenidaPuedeQuedarseOculta()
    {
        // A new game shows the welcome screen on start.
        Assert.True(game.pantallaWelcome.activeSelf);
        // The toggle must be on before the command that reads it, and the close button then hides
        // the screen.
        Jugar("set togglePantallWelcome true", "IdleUniverse noMostrarPantallaWelcome", "click btnCerrarpantallaWelcome");
        Assert.False(game.pantallaWelcome.activeSelf);
        Reiniciar();
        Assert.False(game.pantallaWelcome.activeSelf);
    }
}
