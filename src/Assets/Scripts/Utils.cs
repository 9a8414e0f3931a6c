/*
 * Shared helpers: a click counter, big-number formatters with scale suffixes, a resource cheat and
 * offline-time bookkeeping. saveTime stores the current local time as a string in PlayerPrefs, and
 * loadTime parses it back and passes the minutes elapsed to IdleUniverse.generarRecursosOffline,
 * so saveTime must run first. The instance methods use the IdleUniverse reference taken in Awake;
 * the static helpers need no instance.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
public class Utils : MonoBehaviour
{

    /// <summary>
    /// Last time string written by saveTime.
    /// </summary>
    public static string fullDate = "";

    private IdleUniverse game;

    public static string day;
    public static string hour;
    private DateTime now;
    private DateTime saved;

    private string url = "http://www.timeapi.org/utc/now";

    // Use this for initialization
    private void Awake()
    {
        game = IdleUniverse.idleUniverse;

    }

    public static void addClick()
    {

        Estadisticas.nClicks += 1;
    }

    /// <summary>
    /// Adds n levels directly; a negative n lowers the level.
    /// </summary>
    public void sumarNiveles(int n)
    {
        game.nivel.nivel += n;
    }
    /// <summary>
    /// Below a million the number is shown whole with up to two decimals; above that it is divided
    /// by its scale and given a suffix, so 2,500,000 gives "2.5 M." and 3.2e12 gives "3.2 T.".
    /// </summary>
    public static string representarNumero(float n)
    {

        if (n < 1000000)
        {
            if (n < 0)
            {
                return n.ToString("#,#.##");
               
            }
            // From 0 up to 0.99 two decimals are always shown, so 0 gives "0.00" and 0.5 gives
            // "0.50", where "#,#" would print nothing for zero.
            if (n < 0.99)
            {
                return n.ToString("F2");
            }
            else
            {


                return n.ToString("#,#.##");
            } 
           
        }
        else if (n < 1000000000)
        {
            return (n / 1000000).ToString("#,#.##") + " M.";
        }
        else if (n < 1000000000000)
        {
            return (n / 1000000000).ToString("#,#.##") + " B.";
        }
        else if (n < 1000000000000000)
        {
            return (n / 1000000000000).ToString("#,#.##") + " T.";
        }
        else if (n < Mathf.Pow(10, 18))
        {
            return (n / 1000000000000000).ToString("#,#.##") + " Qua.";
        }
        else if (n < Mathf.Pow(10, 21))
        {
            return (n / Mathf.Pow(10, 18)).ToString("#,#.##") + " Qui.";
        }
        else if (n < Mathf.Pow(10, 24))
        {
            return (n / Mathf.Pow(10, 21)).ToString("#,#.##") + " Six.";
        }
        else if (n < Mathf.Pow(10, 27))
        {
            return (n / Mathf.Pow(10, 24)).ToString("#,#.##") + " Sep.";
        }
        else if (n < Mathf.Pow(10, 30))
        {
            return (n / Mathf.Pow(10, 27)).ToString("#,#.##") + " Oct.";
        }
        else if (n < Mathf.Pow(10, 33))
        {
            return (n / Mathf.Pow(10, 30)).ToString("#,#.##") + " Non.";
        }

        // Beyond 10^33 the full digits are printed with group separators.
        return n.ToString("#,#");


    }

    /// <summary>
    /// Same bands, but below a million decimals are dropped (1234.56 gives "1,235") except under
    /// 0.99, where F2 still applies; the bands stop at "Sep.", so from 10^27 the full digits are
    /// printed.
    /// </summary>
    public static string representarNumeroNoDecimales(float n)
    {

        if (n < 1000000)
        {
            if (n < 0)
            {
                return n.ToString("#,#");

            }
            if (n < 0.99)
            {
                return n.ToString("F2");
            }
            else
            {


                return n.ToString("#,#");
            }

         
        }
        else if (n < 1000000000)
        {
            return (n / 1000000).ToString("#,#.##") + " M.";
        }
        else if (n < 1000000000000)
        {
            return (n / 1000000000).ToString("#,#.##") + " B.";
        }
        else if (n < 1000000000000000)
        {
            return (n / 1000000000000).ToString("#,#.##") + " T.";
        }
        else if (n < Mathf.Pow(10, 18))
        {
            return (n / 1000000000000000).ToString("#,#.##") + " Qua.";
        }
        else if (n < Mathf.Pow(10, 21))
        {
            return (n / Mathf.Pow(10, 18)).ToString("#,#.##") + " Qui.";
        }
        else if (n < Mathf.Pow(10, 24))
        {
            return (n / Mathf.Pow(10, 21)).ToString("#,#.##") + " Six.";
        }
        else if (n < Mathf.Pow(10, 27))
        {
            return (n / Mathf.Pow(10, 24)).ToString("#,#.##") + " Sep.";
        }
        return n.ToString("#,#");


    }

    /// <summary>
    /// Overwrites resources, level and hangar in one call and enables hyper travel, planet
    /// destruction and war.
    /// </summary>
    public void superRecursos()
    {
        game.carbono = 15000000000000;
        game.primalCores = 20000000000000;
        game.comida = 5000000;
        game.recolectoresOxigeno = 100;
        game.terraScore = 500000;
        game.nivel.nivel = 50000;
        Globals.habilitadoHyperTravel = true;
        Globals.habilitadoDestruirPlaneta = true;
        game.hangar = 200;
        game.hangarCapacity = 200;
        game.hangarCapacityFilled = 0;
        Globals.habilitadoWar = true;
    }

    public void saveTime()
    {
        // Written in the current culture's date format, which loadTime's Parse reads back with the
        // same culture.
        fullDate = DateTime.Now.ToString();
        PlayerPrefs.SetString("time", fullDate);

        PlayerPrefs.Save();
    }

    public void loadTime()
    {

        // Needs a "time" value stored by saveTime; both ends use local time.
        DateTime time = System.DateTime.Parse(PlayerPrefs.GetString("time"));
        DateTime now = System.DateTime.Now;
        var difference = now - time;

        // Elapsed minutes are fractional, so 90 seconds gives 1.5.
        game.generarRecursosOffline(difference.TotalMinutes);

    }

}
