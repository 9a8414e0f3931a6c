// Stand-in for Kongregate's statistics API: it only logs the stat that the game submits.
using UnityEngine;

public static class Kongregate
{
    public static void SubmitData(string name, int value)
    {
        Debug.Log("Kongregate stat " + name + " = " + value);
    }
}
