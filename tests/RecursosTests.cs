/*
 * Checks derricks, army units, upgrades, the roulette and planet destruction. Fixed resource
 * amounts replace those from the debug helper, so costs and refunds show up as exact numbers. The
 * roulette test accepts either outcome but checks that the charge and any prize match the text
 * shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Derricks, army, roulette and destroying a planet.
public class RecursosTests : Juego
{
    [Fact]
    public void UnaTorreMejoradaProduceTS()
    {
        Jugar("Utils superRecursos");
        game.primalCores = 100000;
        // From 100000 primal cores the first upgrade costs 80000 and leaves 20000; the next price
        // becomes 80000 * 1.08 = 86400.
        Jugar("Derricks upgradeDerrick 0");
        Assert.Equal(0.06f, game.derricks.produccion0);
        Assert.Equal(20000f, game.primalCores);
        Assert.Equal(80000f * 1.08f, Derricks.PRECIO_DERRICK0, 1);
        Assert.Equal("+ 0.06 / sec.", game.derricks.txtDerrick0.text);
        // The 20000 left cannot pay 86400, so a second upgrade changes nothing.
        Jugar("Derricks upgradeDerrick 0");
        Assert.Equal(0.06f, game.derricks.produccion0);
        game.terraScore = 0;
        Jugar("wait 2");
        // At 0.06 per second, two seconds give 0.12 terra score.
        Assert.Equal(0.12f, game.terraScore, 3);
    }

    [Fact]
    public void LasUnidadesCabenEnElHangarYLasNavesNodriza()
    {
        // The first tank is refused because nothing can hold it yet.
        Jugar("Utils superRecursos", "Army crearUnidad tank");
        Assert.Equal(0f, game.tanks);
        Jugar("Army crearUnidad battleship", "shift Army crearUnidad mothership", "Army crearUnidad tank");
        Assert.Equal(1f, game.battleships);
        Assert.Equal(10f, game.motherships);
        // The hangar reads 21 with one battleship and ten motherships.
        Assert.Equal(21f, game.hangarCapacityFilled);
        Assert.Equal(50f, game.mothershipsCapacity);
        Assert.Equal(1f, game.tanks);
        // The tank goes into the motherships, not the hangar.
        Assert.Equal(3f, game.mothershipsCapacityFilled);
        Assert.StartsWith("Tank created.", Eventos);
        // Shifted creation keeps the hangar under its limit, ending at 191.
        for (int i = 0; i < 18; i++) Jugar("shift Army crearUnidad battleship");
        Assert.Equal(191f, game.hangarCapacityFilled);
        // Only nine of these ten single presses fit: 191 + 9 reaches the 200 cap, and the
        // battleships reach 180.
        for (int i = 0; i < 10; i++) Jugar("Army crearUnidad battleship");
        Assert.Equal(200f, game.hangarCapacityFilled);
        Assert.Equal(180f, game.battleships);
    }

    [Fact]
    public void QuitarUnaMejoraDevuelveLoPagado()
    {
        Jugar("Utils superRecursos");
        game.carbono = 100000; game.primalCores = 100000;
        // A shifted attack upgrade adds 10 points, while the plain armour upgrade adds 1.
        Jugar("shift Army addAttack battleship", "Army addArmor tank");
        Assert.Equal(10f, game.battleshipAttack);
        Assert.Equal(1f, game.tankArmor);
        Assert.Equal("10", game.army.txtBattleshipAttack.text);
        Jugar("shift Army removeAttack battleship", "Army removeArmor tank");
        Assert.Equal(0f, game.battleshipAttack);
        // Removing the upgrades refunds both resources to the whole unit.
        Assert.Equal(100000f, game.carbono, 0);
        Assert.Equal(100000f, game.primalCores, 0);
        // Removing armour again at zero keeps it at zero.
        Jugar("Army removeArmor tank");
        Assert.Equal(0f, game.tankArmor);
    }

    [Fact]
    public void LaRuletaCobraYPagaLoQueMuestra()
    {
        // The roulette needs its research, and the wait lets it finish.
        Jugar("Utils superRecursos", "Investigacion investigar ruleta", "wait 3");
        game.primalCores = 60000;
        Jugar("wait 1", "click iconoRuleta");
        Assert.True(game.pantallaRuleta.activeSelf && game.btnCerrarPantallaRuleta.activeSelf);
        // Two spins cover either result; each spin starts from the same balance, which is reset at
        // the end of the loop.
        for (int tirada = 0; tirada < 2; tirada++)
        {
            float antes = game.primalCores;
            Jugar("Ruleta girar");
            string resultado = Componente<Ruleta>().txtResultado.text;
            Assert.True(Sono("ruleta"));
            if (resultado.StartsWith("You win "))
            {
                // The prize is read from the text after "You win ", which is eight characters
                // long, up to " Primal", with thousands separators removed.
                float premio = float.Parse(resultado.Substring(8, resultado.IndexOf(" Primal") - 8).Replace(",", ""));
                Assert.Equal(antes - Ruleta.PRECIO_RULETA + premio, game.primalCores);
                Assert.True(Sono("win"));
            }
            else
            {
                Assert.Equal("You lose 50,000 Primal Cores.", resultado);
                Assert.Equal(antes - Ruleta.PRECIO_RULETA, game.primalCores);
                Assert.True(Sono("lose"));
            }
            game.primalCores = antes;
        }
        // One core under the price is refused with no charge.
        game.primalCores = 49999;
        Jugar("Ruleta girar");
        Assert.Equal(49999f, game.primalCores);
        Assert.Equal("Not enough resources", Componente<Ruleta>().txtResultado.text);
    }

    [Fact]
    public void DestruirUnPlanetaCuestaYReiniciaLaPartida()
    {
        Jugar("Utils superRecursos");
        // Very large fixed amounts make sure destroying a planet is affordable.
        game.carbono = 3e14f; game.primalCores = 2e14f; game.terraScore = 4e6f;
        Jugar("wait 1", "click iconoDestruirPlaneta", "DestruirPlaneta destruirPlaneta");
        Assert.Equal(1f, game.planetasDestruidos);
        // Starting from 4e6, the terra score ends at 1e6 and the carbon at zero.
        Assert.Equal(1e6f, game.terraScore);
        Assert.Equal(0f, game.carbono);
        Assert.Contains("log: Kongregate stat planetas = 1", salida);
        Assert.True(Sono("imafiring"));
        // The laser and explosion sounds come later, and the screen closes by itself after the
        // sequence.
        Jugar("wait 8");
        Assert.True(Sono("laser") && Sono("explosion"));
        Assert.False(game.pantallaDestruir.activeSelf);
    }

    [Fact]
    public void SinRecursosNoSeDestruyeNada()
    {
        // Straight after start a fresh game cannot pay, so the screen shows a warning and counts
        // nothing.
        Jugar("Botones pantallaDestruir", "DestruirPlaneta destruirPlaneta");
        Assert.Equal("Not enough resources", Componente<DestruirPlaneta>().txtAviso.text);
        Assert.Equal(0f, game.planetasDestruidos);
    }
}
