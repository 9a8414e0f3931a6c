/*
 * Runs each test against a fresh instance of the game scene, with its own saved-game file and a
 * fixed random seed. Every command line goes through the player, and all of the output is gathered
 * in one list that the tests search for sounds and logs. Disposal fails the test if any output
 * line reports an exception. The game object, its globals and the engine object list are static,
 * so tests cannot run in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityPlayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game through the scene of stubs/Player, as the program does, with its own saved-game file.
public abstract class Juego : IDisposable
{
    /// <summary>
    /// The temporary file is deleted straight away, so the game starts with no saved game but still
    /// writes to a unique path.
    /// </summary>
    protected readonly string prefs = Path.GetTempFileName();
    protected Player jugador;
    protected List<string> salida = new List<string>();

    protected Juego()
    {
        File.Delete(prefs);
        Environment.SetEnvironmentVariable("IDLEUNIVERSE_PREFS", prefs);
        UnityEngine.Random.InitState(7);
        Iniciar();
    }

    protected void Iniciar()
    {
        jugador = new Player();
        // Output from startup is kept too, so sounds and warnings shown on load can be checked.
        salida.AddRange(jugador.Cambios());
    }

    protected void Reiniciar()
    {
        // Quitting through the player before starting again lets the game save, which is what
        // restart tests rely on.
        Jugar("quit");
        Iniciar();
    }

    /// <summary>
    /// Returns only this call's output while also adding it to the full output list.
    /// </summary>
    protected List<string> Jugar(params string[] lineas)
    {
        List<string> r = new List<string>();
        foreach (string l in lineas) r.AddRange(jugador.Ejecutar(l));
        salida.AddRange(r);
        return r;
    }

    protected static IdleUniverse game { get { return IdleUniverse.idleUniverse; } }
    /// <summary>
    /// Returns the first matching component among all engine objects and throws if none exists.
    /// </summary>
    protected static T Componente<T>() where T : Component { return Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null); }
    protected static GameObject Objeto(string nombre) { return Engine.objects.First(o => o.name == nombre); }
    protected string Eventos { get { return game.evnts.txt.text; } }
    /// <summary>
    /// The space after the clip name keeps one clip from matching another whose name starts the
    /// same way.
    /// </summary>
    protected bool Sono(string clip) { return salida.Any(l => l.StartsWith("sound: " + clip + " ")); }

    public void Dispose()
    {
        Assert.DoesNotContain(salida, l => l.StartsWith("exception"));
        File.Delete(prefs);
    }
}
