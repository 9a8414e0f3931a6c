/*
 * Handles the army screen of an idle game: building four unit kinds (battleships, motherships,
 * tanks, soldiers), buying and selling their attack and armor points, and showing their tooltips
 * and stat labels. Each price is a pair: the _0 value is charged in Carbon (game.carbono) and the
 * _1 value in Primal Cores (game.primalCores), both scaled by Globals.MULT_ARMY_COSTS. A button
 * handler first checks affordability with recursosNecesarios and, for units, free hangar or
 * mothership space. It then updates the shared counters on the IdleUniverse object, moves the
 * resources, and rescales the static price. Last, it refreshes labels and tooltip strings with
 * actualizarTextos and redisplays the hovered tooltip, so the info panel shows the next price.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour whose public methods take string keys from UI events: unit names for actions and
/// "+Attack…"/"-Armor…" style keys for hover. All game state it changes lives on the IdleUniverse
/// object, not on this component.
/// </summary>
public class Army : MonoBehaviour
{

    /// <summary>
    /// Cached in Awake from the static IdleUniverse.idleUniverse and used by every other method; if
    /// that static is still null when Awake runs, any later access through game throws.
    /// </summary>
    private IdleUniverse game;

    /// <summary>
    /// Starting unit prices. The _0 suffix is the Carbon cost and _1 the Primal Cores cost,
    /// matching the order recursosNecesarios compares them against game.carbono and
    /// game.primalCores.
    /// </summary>
    public static float PRECIO_INICIAL_BATTLESHIP_0 = 10000f;
    public static float PRECIO_INICIAL_BATTLESHIP_1 = 12000f;

    /// <summary>
    /// Starting price of one battleship attack point; unlike unit prices, upgrade prices grow by
    /// MULT_ATTACK_ARMOR per point bought.
    /// </summary>
    private static float PRECIO_INICIAL_ATTACK_BATTLESHIP_0 = 2000f;
    private static float PRECIO_INICIAL_ATTACK_BATTLESHIP_1 = 1500f;

    /// <summary>
    /// Starting price of one battleship armor point, Carbon then Primal Cores.
    /// </summary>
    private static float PRECIO_INICIAL_ARMOR_BATTLESHIP_0 = 1800f;
    private static float PRECIO_INICIAL_ARMOR_BATTLESHIP_1 = 2500f;

    /// <summary>
    /// Motherships have an armor upgrade but no attack upgrade; no "mothership+Attack" key exists
    /// in recursosNecesarios.
    /// </summary>
    public static float PRECIO_INICIAL_MOTHERSHIP_0 = 12000f;
    public static float PRECIO_INICIAL_MOTHERSHIP_1 = 15000f;

    /// <summary>
    /// Starting price of one mothership armor point; both halves begin at the same value.
    /// </summary>
    private static float PRECIO_INICIAL_ARMOR_MOTHERSHIP_0 = 3000f;
    private static float PRECIO_INICIAL_ARMOR_MOTHERSHIP_1 = 3000f;

    /// <summary>
    /// Starting tank prices; tanks consume mothership capacity rather than hangar space.
    /// </summary>
    public static float PRECIO_INICIAL_TANK_0 = 8000f;
    public static float PRECIO_INICIAL_TANK_1 = 9000f;

    /// <summary>
    /// Starting price of one tank attack point.
    /// </summary>
    private static float PRECIO_INICIAL_ATTACK_TANK_0 = 1500f;
    private static float PRECIO_INICIAL_ATTACK_TANK_1 = 1200f;

    /// <summary>
    /// Starting price of one tank armor point.
    /// </summary>
    private static float PRECIO_INICIAL_ARMOR_TANK_0 = 1600f;
    private static float PRECIO_INICIAL_ARMOR_TANK_1 = 2000f;

    /// <summary>
    /// Starting soldier prices; the second value is an int literal widened to float.
    /// </summary>
    public static float PRECIO_INICIAL_SOLDIER_0 = 1500f;
    public static float PRECIO_INICIAL_SOLDIER_1 = 2000;

    /// <summary>
    /// Starting price of one soldier attack point.
    /// </summary>
    private static float PRECIO_INICIAL_ATTACK_SOLDIER_0 = 800;
    private static float PRECIO_INICIAL_ATTACK_SOLDIER_1 = 500;

    /// <summary>
    /// Starting price of one soldier armor point.
    /// </summary>
    private static float PRECIO_INICIAL_ARMOR_SOLDIER_0 = 600;
    private static float PRECIO_INICIAL_ARMOR_SOLDIER_1 = 1000;

    /// <summary>
    /// Current Carbon-side prices. They start at the initial values and then change in place with
    /// every purchase or sale. Being static, they are shared by every Army instance and keep their
    /// values while the script domain lives, not per component.
    /// </summary>
    public static float PRECIO_BATTLESHIP_0 = PRECIO_INICIAL_BATTLESHIP_0;
    public static float PRECIO_ATTACK_BATTLESHIP_0 = PRECIO_INICIAL_ATTACK_BATTLESHIP_0;
    public static float PRECIO_ARMOR_BATTLESHIP_0 = PRECIO_INICIAL_ARMOR_BATTLESHIP_0;
    public static float PRECIO_MOTHERSHIP_0 = PRECIO_INICIAL_MOTHERSHIP_0;
    public static float PRECIO_ARMOR_MOTHERSHIP_0 = PRECIO_INICIAL_ARMOR_MOTHERSHIP_0;
    public static float PRECIO_TANK_0 = PRECIO_INICIAL_TANK_0;
    public static float PRECIO_ATTACK_TANK_0 = PRECIO_INICIAL_ATTACK_TANK_0;
    public static float PRECIO_ARMOR_TANK_0 = PRECIO_INICIAL_ARMOR_TANK_0;
    public static float PRECIO_SOLDIER_0 = PRECIO_INICIAL_SOLDIER_0;
    public static float PRECIO_ATTACK_SOLDIER_0 = PRECIO_INICIAL_ATTACK_SOLDIER_0;
    public static float PRECIO_ARMOR_SOLDIER_0 = PRECIO_INICIAL_ARMOR_SOLDIER_0;

    /// <summary>
    /// Current Primal Cores-side prices. Each always moves by the same factor as its _0 partner, so
    /// the ratio between the two halves of a pair stays that of the initial prices.
    /// </summary>
    public static float PRECIO_BATTLESHIP_1 = PRECIO_INICIAL_BATTLESHIP_1;
    public static float PRECIO_ATTACK_BATTLESHIP_1 = PRECIO_INICIAL_ATTACK_BATTLESHIP_1;
    public static float PRECIO_ARMOR_BATTLESHIP_1 = PRECIO_INICIAL_ARMOR_BATTLESHIP_1;
    public static float PRECIO_MOTHERSHIP_1 = PRECIO_INICIAL_MOTHERSHIP_1;
    public static float PRECIO_ARMOR_MOTHERSHIP_1 = PRECIO_INICIAL_ARMOR_MOTHERSHIP_1;
    public static float PRECIO_TANK_1 = PRECIO_INICIAL_TANK_1;
    public static float PRECIO_ATTACK_TANK_1 = PRECIO_INICIAL_ATTACK_TANK_1;
    public static float PRECIO_ARMOR_TANK_1 = PRECIO_INICIAL_ARMOR_TANK_1;
    public static float PRECIO_SOLDIER_1 = PRECIO_INICIAL_SOLDIER_1;
    public static float PRECIO_ATTACK_SOLDIER_1 = PRECIO_INICIAL_ATTACK_SOLDIER_1;
    public static float PRECIO_ARMOR_SOLDIER_1 = PRECIO_INICIAL_ARMOR_SOLDIER_1;

    /// <summary>
    /// The hangar limit checked in crearUnidad is game.hangarCapacity, not this field.
    /// </summary>
    public static int CAPACIDAD_HANGAR = 10;
    /// <summary>
    /// Hangar slots used per battleship. Example: with game.hangarCapacity 10 and 9 filled, one
    /// more battleship fits (9 + 1 ≤ 10).
    /// </summary>
    public static int ESPACIO_BATTLESHIP = 1;
    /// <summary>
    /// Hangar slots used per mothership. In the example above, a mothership would need 9 + 2 = 11
    /// &gt; 10 and is refused.
    /// </summary>
    public static int ESPACIO_MOTHERSHIP = 2;
    /// <summary>
    /// Ground-unit capacity each mothership adds to game.mothershipsCapacity. Example: two
    /// motherships give 10 points, enough for three tanks (9) and one soldier (1).
    /// </summary>
    private static int CAPACIDAD_MOTHERSHIP = 5;
    /// <summary>
    /// Mothership capacity used per tank. A fourth tank in the two-mothership example needs 3 but
    /// only 1 is free, so it is refused.
    /// </summary>
    private static int ESPACIO_TANK = 3;
    /// <summary>
    /// Mothership capacity used per soldier; a SHIFT batch of ten needs 10 free points, two empty
    /// motherships' worth.
    /// </summary>
    private static int ESPACIO_SOLDIER = 1;

    /// <summary>
    /// The tooltip strings are built once, from the prices at class initialization.
    /// actualizarTextos rebuilds most of them after each purchase. The "#,#" format rounds to whole
    /// numbers with group separators, so 10100f shows as "10,100".
    /// </summary>
    private static string TEXTO_NEW_BATTLESHIP = "Create new Battleship.\nBattleships are your basic air attack unit. They can attack air and ground units.\nCost: " + PRECIO_BATTLESHIP_0.ToString("#,#") + " Carbon, " + PRECIO_BATTLESHIP_1.ToString("#,#") + " Primal Cores\nSHIFT + CLICK to create 10.";
    private static string TEXTO_ADD_ATTACK_BATTLESHIP = "Increase Battleship Attack.\nCost: " + PRECIO_ATTACK_BATTLESHIP_0.ToString("#,#") + " Carbon, " + PRECIO_ATTACK_BATTLESHIP_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to create 10.";
    /// <summary>
    /// The "remove" tooltips carry no price, so they are fixed text and actualizarTextos never
    /// rebuilds them.
    /// </summary>
    private static string TEXTO_REMOVE_ATTACK_BATTLESHIP = "Decrease Battleship Attack. You will get the costs back.\nSHIFT + CLICK to remove 10.";
    private static string TEXTO_ADD_ARMOR_BATTLESHIP = "Increase Battleship Health + Armor.\nCost: " + PRECIO_ARMOR_BATTLESHIP_0.ToString("#,#") + " Carbon, " + PRECIO_ARMOR_BATTLESHIP_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to create 10.";
    private static string TEXTO_REMOVE_ARMOR_BATTLESHIP = "Decrease Battleship Health + Armor. You will get the costs back.\nSHIFT + CLICK to remove 10.";

    /// <summary>
    /// The initial mothership tooltip; actualizarTextos replaces it with a shorter text after the
    /// first refresh.
    /// </summary>
    private static string TEXTO_NEW_MOTHERSHIP = "Create new Mothership.\nA Mothership can transport 10(points) ground units. Each type of ground unit fill a different space in the mothership. It can't attack.\nCost: " + PRECIO_MOTHERSHIP_0.ToString("#,#") + " Carbon, " + PRECIO_MOTHERSHIP_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to create 10.";
    private static string TEXTO_ADD_ARMOR_MOTHERSHIP = "Increase Mothership Health + Armor.\nCost: " + PRECIO_ARMOR_MOTHERSHIP_0.ToString("#,#") + " Carbon, " + PRECIO_ARMOR_MOTHERSHIP_1.ToString("#,#") + " Primal Cores\nSHIFT + CLICK to add 10.";
    private static string TEXTO_REMOVE_ARMOR_MOTHERSHIP = "Decrease Mothership Health + Armor. You will get the costs back.\nSHIFT + CLICK to remove 10.";

    /// <summary>
    /// The tank tooltip embeds ESPACIO_TANK, so changing that constant also changes the displayed
    /// space cost.
    /// </summary>
    private static string TEXTO_NEW_TANK = "Create new Tank.\nTanks are heavy ground units. They can attack ground units, not air units.\nCost: " + PRECIO_TANK_0.ToString("#,#") + " Carbon, " + PRECIO_TANK_1.ToString("#,#") + " Primal Cores.\nFills " + ESPACIO_TANK + " mothership capacity.\nSHIFT + CLICK to create 10.";
    private static string TEXTO_ADD_ATTACK_TANK = "Increase Tank Attack.\nCost: " + PRECIO_ATTACK_TANK_0.ToString("#,#") + " Carbon, " + PRECIO_ATTACK_TANK_1.ToString("#,#") + " Primal Cores\nSHIFT + CLICK to add 10.";
    private static string TEXTO_REMOVE_ATTACK_TANK = "Decrease Tank Attack. You will get the costs back.\nSHIFT + CLICK to remove 10.";
    private static string TEXTO_ADD_ARMOR_TANK = "Increase Tank Health + Armor.\nCost: " + PRECIO_ARMOR_TANK_0.ToString("#,#") + " Carbon, " + PRECIO_ARMOR_TANK_1.ToString("#,#") + " Primal Cores\nSHIFT + CLICK to add 10.";
    private static string TEXTO_REMOVE_ARMOR_TANK = "Decrease Tank Health + Armor. You will get the costs back.\nSHIFT + CLICK to remove 10.";
    
    /// <summary>
    /// The soldier tooltip embeds ESPACIO_SOLDIER here; the version rebuilt in actualizarTextos
    /// omits that line.
    /// </summary>
    private static string TEXTO_NEW_SOLDIER = "Create new Soldier.\nSoldiers are light ground units. They can attack ground units and air units.\nCost: " + PRECIO_SOLDIER_0.ToString("#,#") + " Carbon, " + PRECIO_SOLDIER_1.ToString("#,#") + " Primal Cores.\nFills " + ESPACIO_SOLDIER + " mothership capacity.\nWarning: they consume oxygen.\nSHIFT + CLICK to create 10.";
    private static string TEXTO_ADD_ATTACK_SOLDIER = "Increase Soldier Attack.\nCost: " + PRECIO_ATTACK_SOLDIER_0.ToString("#,#") + " Carbon, " + PRECIO_ATTACK_SOLDIER_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to add 10.";
    private static string TEXTO_REMOVE_ATTACK_SOLDIER = "Decrease Soldier Attack. You will get the costs back.\nSHIFT + CLICK to remove 10.";
    private static string TEXTO_ADD_ARMOR_SOLDIER = "Increase Soldier Health + Armor.\nCost: " + PRECIO_ARMOR_SOLDIER_0.ToString("#,#") + " Carbon, " + PRECIO_ARMOR_SOLDIER_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to add 10.";
    private static string TEXTO_REMOVE_ARMOR_SOLDIER = "Decrease Soldier Health + Armor. You will get the costs back.\nSHIFT + CLICK to remove 10.";

    /// <summary>
    /// Stat labels written only by actualizarTextos. They are public so Unity can serialize and
    /// assign them; they must be set before any purchase or refresh runs.
    /// </summary>
    public Text txtBattleshipAttack;
    public Text txtBattleshipArmor;
    public Text txtMothershipArmor;
    public Text txtTankAttack;
    public Text txtTankArmor;
    public Text txtSoldierAttack;
    public Text txtSoldierArmor;

    /// <summary>
    /// Growth factor for all attack and armor upgrade prices, in both directions. Example: a
    /// battleship attack point at 2000 Carbon costs 2100 after one purchase and 2000 again after
    /// one sale.
    /// </summary>
    private static float MULT_ATTACK_ARMOR = 1.05f;

    /// <summary>
    /// Runs before any button handler, so game is available to them.
    /// </summary>
    void Awake()
    {
        // Reads the shared game object once; the component assumes it does not change afterwards.
        game = IdleUniverse.idleUniverse;
    }

    /// <summary>
    /// Shows the tooltip for a hover key in the game's info panel. Purchase and sale handlers also
    /// call it after refreshing prices, so a tooltip already open updates in place with the new
    /// cost.
    /// </summary>
    public void elementMouseHover(string element)
    {
        // There is no default case, so an unknown key leaves the panel text as it was.
        switch (element)
        {
            case "battleship":
                game.txtPanelInfo.text = TEXTO_NEW_BATTLESHIP;
                break;
            case "+ArmorBattleship":
                game.txtPanelInfo.text = TEXTO_ADD_ARMOR_BATTLESHIP;
                break;
            case "-ArmorBattleship":
                game.txtPanelInfo.text = TEXTO_REMOVE_ARMOR_BATTLESHIP;
                break;
            case "+AttackBattleship":
                game.txtPanelInfo.text = TEXTO_ADD_ATTACK_BATTLESHIP;
                break;
            case "-AttackBattleship":
                game.txtPanelInfo.text = TEXTO_REMOVE_ATTACK_BATTLESHIP;
                break;
            case "mothership":
                game.txtPanelInfo.text = TEXTO_NEW_MOTHERSHIP;
                break;
            case "+ArmorMothership":
                game.txtPanelInfo.text = TEXTO_ADD_ARMOR_MOTHERSHIP;
                break;
            case "-ArmorMothership":
                game.txtPanelInfo.text = TEXTO_REMOVE_ARMOR_MOTHERSHIP;
                break;
            case "tank":
                game.txtPanelInfo.text = TEXTO_NEW_TANK;
                break;
            case "+ArmorTank":
                game.txtPanelInfo.text = TEXTO_ADD_ARMOR_TANK;
                break;
            case "-ArmorTank":
                game.txtPanelInfo.text = TEXTO_REMOVE_ARMOR_TANK;
                break;
            case "+AttackTank":
                game.txtPanelInfo.text = TEXTO_ADD_ATTACK_TANK;
                break;
            case "-AttackTank":
                game.txtPanelInfo.text = TEXTO_REMOVE_ATTACK_TANK;
                break;
            case "soldier":
                game.txtPanelInfo.text = TEXTO_NEW_SOLDIER;
                break;
            case "+ArmorSoldier":
                game.txtPanelInfo.text = TEXTO_ADD_ARMOR_SOLDIER;
                break;
            case "-ArmorSoldier":
                game.txtPanelInfo.text = TEXTO_REMOVE_ARMOR_SOLDIER;
                break;
            case "+AttackSoldier":
                game.txtPanelInfo.text = TEXTO_ADD_ATTACK_SOLDIER;
                break;
            case "-AttackSoldier":
                game.txtPanelInfo.text = TEXTO_REMOVE_ATTACK_SOLDIER;
                break;
        }
    }

    /// <summary>
    /// Builds one unit, or ten with Left Shift held, for the keys "battleship", "mothership",
    /// "tank" or "soldier"; other keys do nothing. Each branch runs the same sequence: check
    /// affordability and space, bump the counters, charge the current price, raise the price by
    /// 1.01 per unit, refresh texts, log an event, and grant XP.
    /// </summary>
    public void crearUnidad(string unit)
    {
        switch (unit)
        {
            case "battleship":
                // Only the left Shift key switches to batches of ten; right Shift falls through to
                // the single-unit branch.
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    // The batch is all or nothing. Both the cost of ten and the space for ten must
                    // be available, or nothing is built, even if nine would fit.
                    if (recursosNecesarios(unit, 10) && game.hangarCapacityFilled + ESPACIO_BATTLESHIP * 10 <= game.hangarCapacity)
                    {
                        game.battleships += 10;
                        game.hangarCapacityFilled += ESPACIO_BATTLESHIP * 10;
                        // The charge uses the price before it is raised, the same product
                        // recursosNecesarios just checked. Swapping these steps would charge the
                        // higher price and could push a balance below zero. A batch costs ten
                        // times the current price, e.g. 10 × 10000 = 100000 Carbon before
                        // MULT_ARMY_COSTS.
                        restarRecursos(PRECIO_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS * 10);
                        // Raises the price as if ten single units had been bought: 1.01^10 ≈
                        // 1.1046, so 10000 becomes about 11046.22.
                        PRECIO_BATTLESHIP_0 *= Mathf.Pow(1.01f, 10);
                        PRECIO_BATTLESHIP_1 *= Mathf.Pow(1.01f, 10);

                        // actualizarTextos must run before elementMouseHover, because the hover
                        // call copies TEXTO_NEW_BATTLESHIP into the panel and that string is only
                        // rebuilt with the new price here.
                        actualizarTextos();
                        game.evnts.addEvent("battleship");
                        game.escribirTextos();
                        elementMouseHover("battleship");

                        // XP scales with the count, ten times XP_CREAR_UNIDAD for a batch;
                        // upgrades in the other methods grant none.
                        game.nivel.addXP(game.nivel.XP_CREAR_UNIDAD * 10);
                    }
                }
                else
                {
                    // Single-unit path: the same checks and steps with a count of one.
                    if (recursosNecesarios(unit, 1) && game.hangarCapacityFilled + ESPACIO_BATTLESHIP <= game.hangarCapacity)
                    {
                        game.battleships++;
                        game.hangarCapacityFilled += ESPACIO_BATTLESHIP;
                        restarRecursos(PRECIO_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS, PRECIO_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS);
                        // One battleship raises the price by 1 percent: 10000 becomes 10100.
                        PRECIO_BATTLESHIP_0 *= 1.01f;
                        PRECIO_BATTLESHIP_1 *= 1.01f;

                        actualizarTextos();
                        game.evnts.addEvent("battleship");
                        game.escribirTextos();
                        elementMouseHover("battleship");

                        game.nivel.addXP(game.nivel.XP_CREAR_UNIDAD);
                    }
                }
                break;
            // Motherships take hangar space like battleships, and each one also adds transport
            // capacity for ground units.
            case "mothership":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (recursosNecesarios(unit, 10) && game.hangarCapacityFilled + ESPACIO_MOTHERSHIP * 10 <= game.hangarCapacity)
                    {
                        game.motherships += 10;
                        // Capacity is added in the same step as the purchase. Ten motherships add
                        // 50 points and use 20 hangar slots.
                        game.mothershipsCapacity += CAPACIDAD_MOTHERSHIP * 10;
                        game.hangarCapacityFilled += ESPACIO_MOTHERSHIP * 10;
                        restarRecursos(PRECIO_MOTHERSHIP_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_MOTHERSHIP_1 * Globals.MULT_ARMY_COSTS * 10);
                        PRECIO_MOTHERSHIP_0 *= Mathf.Pow(1.01f, 10);
                        PRECIO_MOTHERSHIP_1 *= Mathf.Pow(1.01f, 10);

                        actualizarTextos();
                        game.evnts.addEvent("mothership");
                        game.escribirTextos();
                        elementMouseHover("mothership");

                        game.nivel.addXP(game.nivel.XP_CREAR_UNIDAD * 10);
                    }
                }
                else
                {
                    // A single mothership needs 2 free hangar slots and adds 5 points of ground
                    // capacity.
                    if (recursosNecesarios(unit, 1) && game.hangarCapacityFilled + ESPACIO_MOTHERSHIP <= game.hangarCapacity)
                    {
                        game.motherships++;
                        game.mothershipsCapacity += CAPACIDAD_MOTHERSHIP;
                        game.hangarCapacityFilled += ESPACIO_MOTHERSHIP;
                        restarRecursos(PRECIO_MOTHERSHIP_0 * Globals.MULT_ARMY_COSTS, PRECIO_MOTHERSHIP_1 * Globals.MULT_ARMY_COSTS);
                        PRECIO_MOTHERSHIP_0 *= 1.01f;
                        PRECIO_MOTHERSHIP_1 *= 1.01f;

                        actualizarTextos();
                        game.evnts.addEvent("mothership");
                        game.escribirTextos();
                        elementMouseHover("mothership");

                        game.nivel.addXP(game.nivel.XP_CREAR_UNIDAD);
                    }
                }
                break;
            // Tanks do not touch the hangar; they are limited only by free mothership capacity
            // (mothershipsCapacity minus mothershipsCapacityFilled).
            case "tank":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    // A batch of ten tanks needs 30 free points, the full capacity of six empty
                    // motherships.
                    if (recursosNecesarios(unit, 10) && game.mothershipsCapacity - game.mothershipsCapacityFilled >= ESPACIO_TANK * 10)
                    {
                        game.tanks += 10;
                        game.mothershipsCapacityFilled += ESPACIO_TANK * 10;
                        restarRecursos(PRECIO_TANK_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_TANK_1 * Globals.MULT_ARMY_COSTS * 10);
                        PRECIO_TANK_0 *= Mathf.Pow(1.01f, 10);
                        PRECIO_TANK_1 *= Mathf.Pow(1.01f, 10);

                        actualizarTextos();
                        game.evnts.addEvent("tank");
                        game.escribirTextos();
                        elementMouseHover("tank");

                        game.nivel.addXP(game.nivel.XP_CREAR_UNIDAD * 10);
                    }
                }
                else
                {
                    // A single tank needs 3 free points of mothership capacity.
                    if (recursosNecesarios(unit, 1) && game.mothershipsCapacity - game.mothershipsCapacityFilled >= ESPACIO_TANK)
                    {
                        game.tanks++;
                        game.mothershipsCapacityFilled += ESPACIO_TANK;
                        restarRecursos(PRECIO_TANK_0 * Globals.MULT_ARMY_COSTS, PRECIO_TANK_1 * Globals.MULT_ARMY_COSTS);
                        PRECIO_TANK_0 *= 1.01f;
                        PRECIO_TANK_1 *= 1.01f;

                        actualizarTextos();
                        game.evnts.addEvent("tank");
                        game.escribirTextos();
                        elementMouseHover("tank");

                        game.nivel.addXP(game.nivel.XP_CREAR_UNIDAD);
                    }
                }
                break;
            // Soldiers work like tanks but use 1 point of mothership capacity each.
            case "soldier":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    // A batch needs 10 free points of mothership capacity and the cost of ten
                    // soldiers at the current price.
                    if (recursosNecesarios(unit, 10) && game.mothershipsCapacity - game.mothershipsCapacityFilled >= ESPACIO_SOLDIER * 10)
                    {
                        game.soldiers += 10;
                        game.mothershipsCapacityFilled += ESPACIO_SOLDIER * 10;
                        restarRecursos(PRECIO_SOLDIER_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_SOLDIER_1 * Globals.MULT_ARMY_COSTS * 10);
                        PRECIO_SOLDIER_0 *= Mathf.Pow(1.01f, 10);
                        PRECIO_SOLDIER_1 *= Mathf.Pow(1.01f, 10);

                        actualizarTextos();
                        game.evnts.addEvent("soldier");
                        game.escribirTextos();
                        elementMouseHover("soldier");

                        game.nivel.addXP(game.nivel.XP_CREAR_UNIDAD * 10);
                    }
                }
                else
                {
                    // A single soldier fits as long as at least one point of mothership capacity
                    // is free.
                    if (recursosNecesarios(unit, 1) && game.mothershipsCapacity - game.mothershipsCapacityFilled >= ESPACIO_SOLDIER)
                    {
                        game.soldiers++;
                        game.mothershipsCapacityFilled += ESPACIO_SOLDIER;
                        restarRecursos(PRECIO_SOLDIER_0 * Globals.MULT_ARMY_COSTS, PRECIO_SOLDIER_1 * Globals.MULT_ARMY_COSTS);
                        PRECIO_SOLDIER_0 *= 1.01f;
                        PRECIO_SOLDIER_1 *= 1.01f;

                        actualizarTextos();
                        game.evnts.addEvent("soldier");
                        game.escribirTextos();
                        elementMouseHover("soldier");

                        game.nivel.addXP(game.nivel.XP_CREAR_UNIDAD);
                    }
                }
                break;

        }

    }

    /// <summary>
    /// Buys one attack point, or ten with Left Shift, for "battleship", "tank" or "soldier". Each
    /// point raises that upgrade's price by MULT_ATTACK_ARMOR. Units themselves are not checked, so
    /// attack can be bought with zero units of that kind.
    /// </summary>
    public void addAttack(string unit)
    {
        // There is no mothership case, matching the absence of a mothership attack price;
        // "mothership" is silently ignored here.
        switch (unit)
        {
            case "battleship":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    // The key for recursosNecesarios is the unit name plus "+Attack", e.g.
                    // "battleship+Attack"; a mismatch with its cases would return false and block
                    // the purchase.
                    if (recursosNecesarios(unit + "+Attack", 10))
                    {
                        game.battleshipAttack += 10;
                        // A batch is charged at a flat ten times the current point price, e.g. 10
                        // × 2000 = 20000 Carbon, before the price rises.
                        restarRecursos(PRECIO_ATTACK_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ATTACK_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS * 10);
                        // The price then grows by 1.05^10 ≈ 1.6289, so 2000 becomes about 3257.79.
                        PRECIO_ATTACK_BATTLESHIP_0 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ATTACK_BATTLESHIP_1 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);

                        // The game texts refresh first, then the stat labels and tooltips, then
                        // the hovered tooltip is re-shown with the rebuilt price string.
                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+AttackBattleship");
                    }
                }
                else
                {
                    if (recursosNecesarios(unit + "+Attack", 1))
                    {
                        game.battleshipAttack += 1;
                        restarRecursos(PRECIO_ATTACK_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS, PRECIO_ATTACK_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS);
                        // One point raises the price by 5 percent: 2000 becomes 2100 Carbon and
                        // 1500 becomes 1575 Primal Cores.
                        PRECIO_ATTACK_BATTLESHIP_0 *= MULT_ATTACK_ARMOR;
                        PRECIO_ATTACK_BATTLESHIP_1 *= MULT_ATTACK_ARMOR;

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+AttackBattleship");
                    }
                }
                break;
            // Tank attack follows the battleship pattern, starting from 1500/1200 per point.
            case "tank":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (recursosNecesarios(unit + "+Attack", 10))
                    {
                        game.tankAttack += 10;
                        restarRecursos(PRECIO_ATTACK_TANK_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ATTACK_TANK_1 * Globals.MULT_ARMY_COSTS * 10);
                        PRECIO_ATTACK_TANK_0 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ATTACK_TANK_1 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+AttackTank");
                    }
                }
                else
                {
                    if (recursosNecesarios(unit + "+Attack", 1))
                    {
                        game.tankAttack += 1;
                        restarRecursos(PRECIO_ATTACK_TANK_0 * Globals.MULT_ARMY_COSTS, PRECIO_ATTACK_TANK_1 * Globals.MULT_ARMY_COSTS);
                        PRECIO_ATTACK_TANK_0 *= MULT_ATTACK_ARMOR;
                        PRECIO_ATTACK_TANK_1 *= MULT_ATTACK_ARMOR;

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+AttackTank");
                    }
                }
                break;
            // Soldier attack follows the same pattern, starting from 800/500 per point.
            case "soldier":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (recursosNecesarios(unit + "+Attack", 10))
                    {
                        game.soldierAttack += 10;
                        restarRecursos(PRECIO_ATTACK_SOLDIER_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ATTACK_SOLDIER_1 * Globals.MULT_ARMY_COSTS * 10);
                        PRECIO_ATTACK_SOLDIER_0 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ATTACK_SOLDIER_1 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+AttackSoldier");
                    }
                }
                else
                {
                    if (recursosNecesarios(unit + "+Attack", 1))
                    {
                        game.soldierAttack += 1;
                        restarRecursos(PRECIO_ATTACK_SOLDIER_0 * Globals.MULT_ARMY_COSTS, PRECIO_ATTACK_SOLDIER_1 * Globals.MULT_ARMY_COSTS);
                        PRECIO_ATTACK_SOLDIER_0 *= MULT_ATTACK_ARMOR;
                        PRECIO_ATTACK_SOLDIER_1 *= MULT_ATTACK_ARMOR;

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+AttackSoldier");
                    }
                }
                break;
        }

    }

    /// <summary>
    /// Sells back one attack point, or ten with Left Shift, and refunds resources. Selling only
    /// needs points in the counter, not resources, so it never fails on cost.
    /// </summary>
    public void removeAttack(string unit)
    {
        switch (unit)
        {
            case "battleship":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    // A SHIFT sale needs at least ten points. With 5 points and Shift held nothing
                    // happens, and the single-point branch is not tried either.
                    if (game.battleshipAttack >= 10)
                    {
                        game.battleshipAttack -= 10;
                        // The price is lowered before the refund is computed, so the refund uses
                        // the price the last batch was bought at. Reversing the order would refund
                        // at the higher, post-purchase price.
                        PRECIO_ATTACK_BATTLESHIP_0 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ATTACK_BATTLESHIP_1 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        // The refund is ten times the restored price, the same formula a batch
                        // purchase charges. Example: 3257.79 / 1.6289 ≈ 2000, so 20000 Carbon is
                        // returned, scaled by MULT_ARMY_COSTS.
                        sumarRecursos(PRECIO_ATTACK_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ATTACK_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS * 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-AttackBattleship");
                    }
                }
                else
                {
                    // Sale needs at least one point, so the counter never goes below zero through
                    // this method.
                    if (game.battleshipAttack > 0)
                    {
                        game.battleshipAttack--;
                        // Dividing undoes one purchase: 2100 / 1.05 = 2000, and 2000 is refunded.
                        // Float multiply and divide bring the price back only to within rounding.
                        PRECIO_ATTACK_BATTLESHIP_0 /= MULT_ATTACK_ARMOR;
                        PRECIO_ATTACK_BATTLESHIP_1 /= MULT_ATTACK_ARMOR;
                        sumarRecursos(PRECIO_ATTACK_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS, PRECIO_ATTACK_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-AttackBattleship");
                    }
                }
                break;
            // Tank attack sales mirror the battleship case.
            case "tank":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (game.tankAttack >= 10)
                    {
                        game.tankAttack -= 10;
                        PRECIO_ATTACK_TANK_0 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ATTACK_TANK_1 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        sumarRecursos(PRECIO_ATTACK_TANK_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ATTACK_TANK_1 * Globals.MULT_ARMY_COSTS * 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-AttackTank");
                    }
                }
                else
                {
                    if (game.tankAttack > 0)
                    {
                        game.tankAttack--;
                        PRECIO_ATTACK_TANK_0 /= MULT_ATTACK_ARMOR;
                        PRECIO_ATTACK_TANK_1 /= MULT_ATTACK_ARMOR;
                        sumarRecursos(PRECIO_ATTACK_TANK_0 * Globals.MULT_ARMY_COSTS, PRECIO_ATTACK_TANK_1 * Globals.MULT_ARMY_COSTS);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-AttackTank");
                    }
                }
                break;
            // Soldier attack sales mirror the battleship case.
            case "soldier":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (game.soldierAttack >= 10)
                    {
                        game.soldierAttack -= 10;
                        PRECIO_ATTACK_SOLDIER_0 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ATTACK_SOLDIER_1 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        sumarRecursos(PRECIO_ATTACK_SOLDIER_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ATTACK_SOLDIER_1 * Globals.MULT_ARMY_COSTS * 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-AttackSoldier");
                    }
                }
                else
                {
                    if (game.soldierAttack > 0)
                    {
                        game.soldierAttack--;
                        PRECIO_ATTACK_SOLDIER_0 /= MULT_ATTACK_ARMOR;
                        PRECIO_ATTACK_SOLDIER_1 /= MULT_ATTACK_ARMOR;
                        sumarRecursos(PRECIO_ATTACK_SOLDIER_0 * Globals.MULT_ARMY_COSTS, PRECIO_ATTACK_SOLDIER_1 * Globals.MULT_ARMY_COSTS);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-AttackSoldier");
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Buys armor points the same way addAttack buys attack points, but it also accepts
    /// "mothership", so all four unit kinds can be armored.
    /// </summary>
    public void addArmor(string unit)
    {
        switch (unit)
        {
            case "battleship":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (recursosNecesarios(unit + "+Armor", 10))
                    {
                        game.battleshipArmor += 10;
                        restarRecursos(PRECIO_ARMOR_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ARMOR_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS * 10);
                        PRECIO_ARMOR_BATTLESHIP_0 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ARMOR_BATTLESHIP_1 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+ArmorBattleship");
                    }
                }
                else
                {
                    if (recursosNecesarios(unit + "+Armor", 1))
                    {
                        game.battleshipArmor += 1;
                        restarRecursos(PRECIO_ARMOR_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS, PRECIO_ARMOR_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS);
                        PRECIO_ARMOR_BATTLESHIP_0 *= MULT_ATTACK_ARMOR;
                        PRECIO_ARMOR_BATTLESHIP_1 *= MULT_ATTACK_ARMOR;

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+ArmorBattleship");
                    }
                }
                break;
            // Mothership armor starts at 3000 per point in both resources; one purchase raises
            // both to 3150.
            case "mothership":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (recursosNecesarios(unit + "+Armor", 10))
                    {
                        game.mothershipArmor += 10;
                        restarRecursos(PRECIO_ARMOR_MOTHERSHIP_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ARMOR_MOTHERSHIP_1 * Globals.MULT_ARMY_COSTS * 10);
                        PRECIO_ARMOR_MOTHERSHIP_0 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ARMOR_MOTHERSHIP_1 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+ArmorMothership");
                    }
                }
                else
                {
                    if (recursosNecesarios(unit + "+Armor", 1))
                    {
                        game.mothershipArmor += 1;
                        restarRecursos(PRECIO_ARMOR_MOTHERSHIP_0 * Globals.MULT_ARMY_COSTS, PRECIO_ARMOR_MOTHERSHIP_1 * Globals.MULT_ARMY_COSTS);
                        PRECIO_ARMOR_MOTHERSHIP_0 *= MULT_ATTACK_ARMOR;
                        PRECIO_ARMOR_MOTHERSHIP_1 *= MULT_ATTACK_ARMOR;

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+ArmorMothership");
                    }
                }
                break;
            // Tank armor starts at 1600/2000; one point raises it to 1680/2100.
            case "tank":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (recursosNecesarios(unit + "+Armor", 10))
                    {
                        game.tankArmor += 10;
                        restarRecursos(PRECIO_ARMOR_TANK_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ARMOR_TANK_1 * Globals.MULT_ARMY_COSTS * 10);
                        PRECIO_ARMOR_TANK_0 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ARMOR_TANK_1 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+ArmorTank");
                    }
                }
                else
                {
                    if (recursosNecesarios(unit + "+Armor", 1))
                    {
                        game.tankArmor += 1;
                        restarRecursos(PRECIO_ARMOR_TANK_0 * Globals.MULT_ARMY_COSTS, PRECIO_ARMOR_TANK_1 * Globals.MULT_ARMY_COSTS);
                        PRECIO_ARMOR_TANK_0 *= MULT_ATTACK_ARMOR;
                        PRECIO_ARMOR_TANK_1 *= MULT_ATTACK_ARMOR;

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+ArmorTank");
                    }
                }
                break;
            // Soldier armor starts at 600/1000; one point raises it to 630/1050.
            case "soldier":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (recursosNecesarios(unit + "+Armor", 10))
                    {
                        game.soldierArmor += 10;
                        restarRecursos(PRECIO_ARMOR_SOLDIER_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ARMOR_SOLDIER_1 * Globals.MULT_ARMY_COSTS * 10);
                        PRECIO_ARMOR_SOLDIER_0 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ARMOR_SOLDIER_1 *= Mathf.Pow(MULT_ATTACK_ARMOR, 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+ArmorSoldier");
                    }
                }
                else
                {
                    if (recursosNecesarios(unit + "+Armor", 1))
                    {
                        game.soldierArmor += 1;
                        restarRecursos(PRECIO_ARMOR_SOLDIER_0 * Globals.MULT_ARMY_COSTS, PRECIO_ARMOR_SOLDIER_1 * Globals.MULT_ARMY_COSTS);
                        PRECIO_ARMOR_SOLDIER_0 *= MULT_ATTACK_ARMOR;
                        PRECIO_ARMOR_SOLDIER_1 *= MULT_ATTACK_ARMOR;

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("+ArmorSoldier");
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Sells armor points back with the same divide-then-refund order as removeAttack, for all four
    /// unit kinds.
    /// </summary>
    public void removeArmor(string unit)
    {
        switch (unit)
        {
            case "battleship":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    // Ten points are required for a SHIFT sale; fewer means no change.
                    if (game.battleshipArmor >= 10)
                    {
                        game.battleshipArmor -= 10;
                        PRECIO_ARMOR_BATTLESHIP_0 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ARMOR_BATTLESHIP_1 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        sumarRecursos(PRECIO_ARMOR_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ARMOR_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS * 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-ArmorBattleship");
                    }
                }
                else
                {
                    // A single armor point sells as long as the counter is above zero.
                    if (game.battleshipArmor > 0)
                    {
                        game.battleshipArmor -= 1;
                        PRECIO_ARMOR_BATTLESHIP_0 /= MULT_ATTACK_ARMOR;
                        PRECIO_ARMOR_BATTLESHIP_1 /= MULT_ATTACK_ARMOR;
                        sumarRecursos(PRECIO_ARMOR_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS, PRECIO_ARMOR_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-ArmorBattleship");
                    }
                }
                break;
            // Mothership armor sales follow the battleship pattern.
            case "mothership":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (game.mothershipArmor >= 10)
                    {
                        game.mothershipArmor -= 10;
                        PRECIO_ARMOR_MOTHERSHIP_0 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ARMOR_MOTHERSHIP_1 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        sumarRecursos(PRECIO_ARMOR_MOTHERSHIP_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ARMOR_MOTHERSHIP_1 * Globals.MULT_ARMY_COSTS * 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-ArmorMothership");
                    }
                }
                else
                {
                    if (game.mothershipArmor > 0)
                    {
                        game.mothershipArmor -= 1;
                        PRECIO_ARMOR_MOTHERSHIP_0 /= MULT_ATTACK_ARMOR;
                        PRECIO_ARMOR_MOTHERSHIP_1 /= MULT_ATTACK_ARMOR;
                        sumarRecursos(PRECIO_ARMOR_MOTHERSHIP_0 * Globals.MULT_ARMY_COSTS, PRECIO_ARMOR_MOTHERSHIP_1 * Globals.MULT_ARMY_COSTS);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-ArmorMothership");
                    }
                }
                break;
            // Tank armor sales follow the battleship pattern.
            case "tank":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (game.tankArmor >= 10)
                    {
                        game.tankArmor -= 10;
                        PRECIO_ARMOR_TANK_0 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ARMOR_TANK_1 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        sumarRecursos(PRECIO_ARMOR_TANK_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ARMOR_TANK_1 * Globals.MULT_ARMY_COSTS * 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-ArmorTank");
                    }
                }
                else
                {
                    if (game.tankArmor > 0)
                    {
                        game.tankArmor -= 1;
                        PRECIO_ARMOR_TANK_0 /= MULT_ATTACK_ARMOR;
                        PRECIO_ARMOR_TANK_1 /= MULT_ATTACK_ARMOR;
                        sumarRecursos(PRECIO_ARMOR_TANK_0 * Globals.MULT_ARMY_COSTS, PRECIO_ARMOR_TANK_1 * Globals.MULT_ARMY_COSTS);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-ArmorTank");
                    }
                }
                break;
            // Soldier armor sales follow the battleship pattern.
            case "soldier":
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (game.soldierArmor >= 10)
                    {
                        game.soldierArmor -= 10;
                        PRECIO_ARMOR_SOLDIER_0 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        PRECIO_ARMOR_SOLDIER_1 /= Mathf.Pow(MULT_ATTACK_ARMOR, 10);
                        sumarRecursos(PRECIO_ARMOR_SOLDIER_0 * Globals.MULT_ARMY_COSTS * 10, PRECIO_ARMOR_SOLDIER_1 * Globals.MULT_ARMY_COSTS * 10);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-ArmorSoldier");
                    }
                }
                else
                {
                    // Dividing by 1.05 restores the price of the last point bought before it is
                    // refunded: 630 becomes 600.
                    if (game.soldierArmor > 0)
                    {
                        game.soldierArmor -= 1;
                        PRECIO_ARMOR_SOLDIER_0 /= MULT_ATTACK_ARMOR;
                        PRECIO_ARMOR_SOLDIER_1 /= MULT_ATTACK_ARMOR;
                        sumarRecursos(PRECIO_ARMOR_SOLDIER_0 * Globals.MULT_ARMY_COSTS, PRECIO_ARMOR_SOLDIER_1 * Globals.MULT_ARMY_COSTS);

                        game.escribirTextos();
                        actualizarTextos();
                        elementMouseHover("-ArmorSoldier");
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Reports whether both balances cover cant items at the current prices. The key is a unit name
    /// or a unit name plus "+Attack"/"+Armor". The cost is price × Globals.MULT_ARMY_COSTS × cant,
    /// the same product the callers then charge. It does not deduct anything.
    /// </summary>
    private bool recursosNecesarios(string unit, int cant)
    {
        switch (unit)
        {
            case "battleship":
                // Both resources must be sufficient; enough Carbon with too few Primal Cores still
                // returns false. Equal amounts pass because the test is >=.
                if (game.carbono >= PRECIO_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS * cant && game.primalCores >= PRECIO_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS * cant)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case "battleship+Attack":
                if (game.carbono >= PRECIO_ATTACK_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS * cant && game.primalCores >= PRECIO_ATTACK_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS * cant)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case "battleship+Armor":
                if (game.carbono >= PRECIO_ARMOR_BATTLESHIP_0 * Globals.MULT_ARMY_COSTS * cant && game.primalCores >= PRECIO_ARMOR_BATTLESHIP_1 * Globals.MULT_ARMY_COSTS * cant)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case "mothership":
                if (game.carbono >= PRECIO_MOTHERSHIP_0 * Globals.MULT_ARMY_COSTS * cant && game.primalCores >= PRECIO_MOTHERSHIP_1 * Globals.MULT_ARMY_COSTS * cant)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case "mothership+Armor":
                if (game.carbono >= PRECIO_ARMOR_MOTHERSHIP_0 * Globals.MULT_ARMY_COSTS * cant && game.primalCores >= PRECIO_ARMOR_MOTHERSHIP_1 * Globals.MULT_ARMY_COSTS * cant)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case "tank":
                if (game.carbono >= PRECIO_TANK_0 * Globals.MULT_ARMY_COSTS * cant && game.primalCores >= PRECIO_TANK_1 * Globals.MULT_ARMY_COSTS * cant)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case "tank+Attack":
                if (game.carbono >= PRECIO_ATTACK_TANK_0 * Globals.MULT_ARMY_COSTS * cant && game.primalCores >= PRECIO_ATTACK_TANK_1 * Globals.MULT_ARMY_COSTS * cant)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case "tank+Armor":
                if (game.carbono >= PRECIO_ARMOR_TANK_0 * Globals.MULT_ARMY_COSTS * cant && game.primalCores >= PRECIO_ARMOR_TANK_1 * Globals.MULT_ARMY_COSTS * cant)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case "soldier":
                if (game.carbono >= PRECIO_SOLDIER_0 * Globals.MULT_ARMY_COSTS * cant && game.primalCores >= PRECIO_SOLDIER_1 * Globals.MULT_ARMY_COSTS * cant)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case "soldier+Attack":
                if (game.carbono >= PRECIO_ATTACK_SOLDIER_0 * Globals.MULT_ARMY_COSTS * cant && game.primalCores >= PRECIO_ATTACK_SOLDIER_1 * Globals.MULT_ARMY_COSTS * cant)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case "soldier+Armor":
                if (game.carbono >= PRECIO_ARMOR_SOLDIER_0 * Globals.MULT_ARMY_COSTS * cant && game.primalCores >= PRECIO_ARMOR_SOLDIER_1 * Globals.MULT_ARMY_COSTS * cant)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            // Any unlisted key, including "mothership+Attack", is unaffordable, so a typo in a
            // caller's key quietly blocks the action instead of throwing.
            default:
                return false;
        }
    }

    /// <summary>
    /// Adds refunds to both balances with no upper limit.
    /// </summary>
    private void sumarRecursos(float c, float pc)
    {
        game.carbono += c;
        game.primalCores += pc;
    }

    /// <summary>
    /// Deducts without checking the balance; callers keep the balances non-negative by calling
    /// recursosNecesarios with the same amounts first.
    /// </summary>
    private void restarRecursos(float c, float pc)
    {
        game.carbono -= c;
        game.primalCores -= pc;
    }

    /// <summary>
    /// Writes the seven stat labels and the hangar line, then rebuilds every price-bearing tooltip
    /// string from the current static prices. It is public, so outside code can call it to resync
    /// the display after changing counters or prices directly.
    /// </summary>
    public void actualizarTextos()
    {
        // The "#,#" format turns 0 into an empty string, so zero and negative values are written
        // as "0" explicitly instead of leaving the label blank.
        if (game.battleshipAttack > 0)
            txtBattleshipAttack.text = game.battleshipAttack.ToString("#,#");
        else
            txtBattleshipAttack.text = "0";
        if (game.battleshipArmor > 0)
            txtBattleshipArmor.text = game.battleshipArmor.ToString("#,#");
        else
            txtBattleshipArmor.text = "0";
        if (game.mothershipArmor > 0)
            txtMothershipArmor.text = game.mothershipArmor.ToString("#,#");
        else
            txtMothershipArmor.text = "0";
        if (game.tankAttack > 0)
            txtTankAttack.text = game.tankAttack.ToString("#,#");
        else
            txtTankAttack.text = "0";
        if (game.tankArmor > 0)
            txtTankArmor.text = game.tankArmor.ToString("#,#");
        else
            txtTankArmor.text = "0";
        if (game.soldierAttack > 0)
            txtSoldierAttack.text = game.soldierAttack.ToString("#,#");
        else
            txtSoldierAttack.text = "0";
        if (game.soldierArmor > 0)
            txtSoldierArmor.text = game.soldierArmor.ToString("#,#");
        else
            txtSoldierArmor.text = "0";

        // The hangar line is formatted by Utils.representarNumero rather than "#,#"; only hangar
        // use is shown here, not mothership capacity.
        game.txtHangarCapacity.text = "Hangar capacity: " + Utils.representarNumero(game.hangarCapacityFilled) + " / " + Utils.representarNumero(game.hangarCapacity);

        // Prices stay positive because they are only multiplied or divided by factors above 1, so
        // "#,#" never yields an empty cost here; 11046.22 shows as "11,046".
        TEXTO_NEW_BATTLESHIP = "Create new Battleship.\nBattleships are your basic air attack unit. They can attack air and ground units.\nCost: " + PRECIO_BATTLESHIP_0.ToString("#,#") + " Carbon, " + PRECIO_BATTLESHIP_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to create 10.";
        TEXTO_ADD_ATTACK_BATTLESHIP = "Increase Battleship Attack.\nCost: " + PRECIO_ATTACK_BATTLESHIP_0.ToString("#,#") + " Carbon, " + PRECIO_ATTACK_BATTLESHIP_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to add 10.";
        TEXTO_ADD_ARMOR_BATTLESHIP = "Increase Battleship Health + Armor.\nCost: " + PRECIO_ARMOR_BATTLESHIP_0.ToString("#,#") + " Carbon, " + PRECIO_ARMOR_BATTLESHIP_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to add 10.";

        // This rebuilt mothership text replaces the longer initial one from the static
        // initializer, and its armor tooltip no longer mentions SHIFT.
        TEXTO_NEW_MOTHERSHIP = "Create new Mothership.\nA Mothership can transport 10 ground units.\nCost: " + PRECIO_MOTHERSHIP_0.ToString("#,#") + " Carbon, " + PRECIO_MOTHERSHIP_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to create 10.";
        TEXTO_ADD_ARMOR_MOTHERSHIP = "Increase Mothership Health + Armor.\nCost: " + PRECIO_ARMOR_MOTHERSHIP_0.ToString("#,#") + " Carbon, " + PRECIO_ARMOR_MOTHERSHIP_1.ToString("#,#") + " Primal Cores.";

        // The rebuilt soldier text leaves out the mothership-space line that the initial string
        // had.
        TEXTO_NEW_SOLDIER = "Create new Soldier.\nSoldiers are light ground units. They can attack ground units and air units.\nCost: " + PRECIO_SOLDIER_0.ToString("#,#") + " Carbon, " + PRECIO_SOLDIER_1.ToString("#,#") + " Primal Cores.\nWarning: they consume oxygen.\nSHIFT + CLICK to create 10.";
        TEXTO_ADD_ATTACK_SOLDIER = "Increase Soldier Attack.\nCost: " + PRECIO_ATTACK_SOLDIER_0.ToString("#,#") + " Carbon, " + PRECIO_ATTACK_SOLDIER_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to add 10.";
        TEXTO_ADD_ARMOR_SOLDIER = "Increase Soldier Health + Armor.\nCost: " + PRECIO_ARMOR_SOLDIER_0.ToString("#,#") + " Carbon, " + PRECIO_ARMOR_SOLDIER_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to add 10.";

        // Tank tooltips are rebuilt last; their order here does not matter, since each string
        // depends only on its own prices.
        TEXTO_NEW_TANK = "Create new Tank.\nTanks are heavy ground units. They can attack ground units, not air units.\nCost: " + PRECIO_TANK_0.ToString("#,#") + " Carbon, " + PRECIO_TANK_1.ToString("#,#") + " Primal Cores.\nFills " + ESPACIO_TANK + " mothership capacity.\nSHIFT + CLICK to create 10.";
        TEXTO_ADD_ATTACK_TANK = "Increase Tank Attack.\nCost: " + PRECIO_ATTACK_TANK_0.ToString("#,#") + " Carbon, " + PRECIO_ATTACK_TANK_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to add 10.";
        TEXTO_ADD_ARMOR_TANK = "Increase Tank Health + Armor.\nCost: " + PRECIO_ARMOR_TANK_0.ToString("#,#") + " Carbon, " + PRECIO_ARMOR_TANK_1.ToString("#,#") + " Primal Cores.\nSHIFT + CLICK to add 10.";
    }

}
