/*
 * Checks that progress survives a restart, a load under another number culture, an export code
 * loaded into a fresh game, and a hard reset. Progresar builds the same state for each test, and
 * Comprobar checks every part of it afterwards. The last test quits while the game is still
 * loading and checks that the earlier save is kept.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Save and load, export and import, hard reset.
public class PartidaTests : Juego
{
    void Progresar()
    {
        // The shifted module build gives ten modules at once, and the wait lets the research and
        // the achievement finish before the skill is bought and the game saved.
        Jugar("Utils superRecursos", "shift Botones construirEdificio modulo", "Botones crearPersona", "Botones asignarTrabajador sintCarbono",
              "Investigacion investigar field", "Army crearUnidad battleship", "Derricks upgradeDerrick 1", "wait 3", "click pointer1", "Objetos crearObjeto", "Config save");
        Assert.True(Skills._pointer1 && Investigacion._field && game.ach.achiev5);
    }

    void Comprobar()
    {
        Assert.Equal(10f, game.modulos);
        Assert.Equal(1f, game.poblacionTotal);
        Assert.Equal(1f, game.nPersonasCarbono);
        // The level of 50000 comes from the extra resources given by the debug helper.
        Assert.Equal(50000f, game.nivel.nivel);
        Assert.Equal(500000f, game.terraScore, 100f);
        Assert.True(Skills._pointer1);
        Assert.Equal(1.5f, Globals.MULT_CLICK);
        Assert.True(Investigacion._field && Globals.habilitadoField);
        Assert.Equal(1f, game.battleships);
        Assert.Equal(200f, game.hangarCapacity);
        Assert.Equal(0.06f, game.derricks.produccion1);
        // Each derrick upgrade multiplies its next price by 1.08.
        Assert.Equal(80000f * 1.08f, Derricks.PRECIO_DERRICK1, 1);
        // After ten modules the module price is 120 times the module multiplier to the tenth
        // power.
        Assert.Equal(120f * Mathf.Pow(Globals.MULT_MODULO, 10), Globals.PRECIO_MODULO_0, 2);
        Assert.True(game.ach.achiev5);
        Assert.Equal(10f, Estadisticas.TOTAL_BUILDINGS);
        Assert.Single(Objetos.objectList);
    }

    [Fact]
    public void TodoSobreviveAUnReinicio()
    {
        Progresar();
        Reiniciar();
        Comprobar();
    }

    [Fact]
    public void UnaPartidaGuardadaConComaDecimalSeCargaIgual()
    {
        Progresar();
        // A German culture uses a comma as the decimal separator, so loading must not depend on
        // the current culture.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        Reiniciar();
        Comprobar();
    }

    [Fact]
    public void UnCodigoExportadoRestauraLaPartidaEnOtroJuego()
    {
        Progresar();
        Jugar("SaveLoad exportar");
        SaveLoad partida = Componente<SaveLoad>();
        string codigo = partida.inputExport.text;
        Assert.True(partida.ventanaExport.activeSelf);
        // The export code must not contain this text in plain form.
        Assert.DoesNotContain("jugador", codigo);
        Jugar("quit");
        // Deleting the saved file before starting again makes sure the import alone restores the
        // game.
        System.IO.File.Delete(prefs);
        Iniciar();
        Assert.Equal(0f, game.modulos);
        // The code is typed into the field and the field is selected before the import is made.
        Jugar("SaveLoad importar", "set inputExport " + codigo, "SaveLoad selectInputField", "SaveLoad makeImport");
        Comprobar();
        Assert.False(Componente<SaveLoad>().ventanaExport.activeSelf);
    }

    [Fact]
    public void UnBorradoTotalEmpiezaDeCeroYEscapeLoCancela()
    {
        Progresar();
        Jugar("Investigacion investigar destruir", "wait 3");
        // The planet-destroying research is enabled here so the test can check that a hard reset
        // turns it off too.
        Assert.True(Globals.habilitadoDestruirPlaneta);
        Jugar("IdleUniverse borrarPartida");
        Assert.Equal("Press X to HARD RESET. ESC to cancel.", game.txtBorrarPartida.text);
        // Escape cancels the prompt, so the X that follows no longer resets anything.
        Jugar("key Escape", "key X");
        Assert.Equal(10f, game.modulos);
        Jugar("IdleUniverse borrarPartida", "key X");
        Assert.Equal("Delete Saved Game. All progress lost.", game.txtBorrarPartida.text);
        Assert.Equal(0f, game.modulos);
        Assert.Equal(1f, game.nivel.nivel);
        Assert.Equal(0f, game.terraScore);
        Assert.False(Skills._pointer1 || Investigacion._field || game.ach.achiev5 || Globals.habilitadoDestruirPlaneta);
        Assert.Empty(Objetos.objectList);
        // After a restart the reset state was saved as well, rather than the old game coming back
        // from the file.
        Reiniciar();
        Assert.Empty(Objetos.objectList);
        Assert.Equal(0f, game.modulos);
        Assert.Equal(0f, game.battleships);
        Assert.Equal(1f, Globals.MULT_CLICK);
    }

    [Fact]
    public void CerrarMientrasCargaNoPisaLaPartidaGuardada()
    {
        // One module is built and saved by quitting, which gives a known value to compare after
        // the interrupted load.
        Jugar("Utils superRecursos", "Botones construirEdificio modulo", "quit");
        // The scene is built and started by hand, and quit after a single frame, to quit while it
        // is still loading.
        UnityPlayer.Scene.Build();
        Engine.Comenzar();
        Engine.Frame();
        Engine.Quit();
        Assert.DoesNotContain(Engine.salida, l => l.StartsWith("exception"));
        Iniciar();
        // The module from before must still be there.
        Assert.Equal(1f, game.modulos);
    }
}
