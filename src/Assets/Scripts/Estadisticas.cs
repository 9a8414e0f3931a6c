/*
 * Static running totals for clicks, gathered and clicked resources and buildings, shared without
 * any instance.
 */
using UnityEngine;

public class Estadisticas : MonoBehaviour
{
    //CLICKS

    public static float nClicks = 0;

    //GATHERING

    public static float CLICKED_CARBON;
    public static float GATHERED_PRIMAL;

    public static float CLICKED_FOOD;
    public static float GATHERED_FOOD;

    public static float TOTAL_BUILDINGS;
}
