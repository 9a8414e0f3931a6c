/*
 * Checks that reaching level 50 unlocks its achievement. The test expects a panel with text, icon
 * and sound, a changed colour for the reached achievement, and the panel to go away later.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Achievements.
public class LogrosTests : Juego
{
    [Fact]
    public void UnLogroMuestraSuPanelConIconoYSonido()
    {
        // Sixty levels go past the level-50 threshold, and the wait gives the achievement check
        // time to run.
        Jugar("Utils sumarNiveles 60", "wait 2.6");
        Assert.True(game.ach.achiev5);
        PanelAchievementUnlocked panel = Componente<PanelAchievementUnlocked>();
        Assert.Equal("Reach level 50", panel.texto.text);
        Assert.Same(game.ach.flechaup, panel.icon.sprite);
        Assert.True(Sono("achiev"));
        // Panel 5 takes the green of a reached achievement while panel 6 keeps red, so only the
        // reached one changes.
        Assert.Equal(new Color(0.484375f, 0.9296875f, 0.5625f, 0.75f), game.ach.panel5.color);
        Assert.Equal(new Color(0.796875f, 0.234375f, 0.140625f, 0.75f), game.ach.panel6.color);
        // After seven more seconds the unlock panel has been removed from the scene.
        Jugar("wait 7");
        Assert.DoesNotContain(Engine.objects, o => o.GetComponent<PanelAchievementUnlocked>() != null);
    }
}
