/*
 * Runs a shop of 27 one-time upgrades. Each upgrade has a fixed two-part price, a description, a
 * static ownership flag and a UI button. A coroutine started in Awake checks affordability every
 * 0.2 seconds and sets each button's interactable state, keeping owned buttons interactable. A
 * purchase goes from comprarSkill through recursosSuficientes to obtenerSkill, which changes a
 * static value in Globals or SpaceTrip or the game's population cap, charges both prices, sets the
 * flag and refreshes the texts and the button. A hover popup is filled by configurarSkill and
 * follows the mouse while shown; colocarChecks redraws every button from the flags, and allGot
 * reports whether all have been bought.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The static price, description and flag members are shared by every instance and readable without
/// one. The game reference is set in Awake, but the popup, sprite and button references are per
/// instance and must be assigned from outside, because nothing in this class assigns them.
/// </summary>
public class Skills : MonoBehaviour {

    /// <summary>
    /// Each price array holds two costs. Index 0 is compared with and subtracted from game.carbono,
    /// and index 1 from game.primalCores; the popup labels them C and PC in that order. For example
    /// pointer1 needs at least 15000 of the first and 10000 of the second. The arrays are public,
    /// static and not readonly, so changing an element changes the check, the charge and the popup
    /// text together.
    /// </summary>
    public static float[] PRECIO_SKILL_POINTER_1 = { 15000, 10000 };
	public static float[] PRECIO_SKILL_POINTER_2 = { 45000, 30000 };
	public static float[] PRECIO_SKILL_POINTER_3 = { 90000, 65000 };
	/// <summary>
	/// The four pointer tiers are separate purchases. recursosSuficientes checks only the two
	/// balances, so a higher tier can be bought without owning a lower one, and because the tiers
	/// multiply the same factor, the order of purchase does not change the final product.
	/// </summary>
	public static float[] PRECIO_SKILL_POINTER_4 = {150000, 100000 };

	/// <summary>
	/// Prices are float literals, and a float carries about seven significant digits. A value such
	/// as 2.0e16f is stored as the nearest representable float, and every comparison against the
	/// balances uses that stored value.
	/// </summary>
	public static float[] PRECIO_SKILL_VERICHIP = { 8000000f, 9000000f };
	public static float[] PRECIO_SKILL_VERICHIPPRO = { 12000000f, 10000000f };
	public static float[] PRECIO_SKILL_VERICHIPGOLD = { 2.0e16f, 1e16f };

	/// <summary>
	/// The carbon tiers and the primal tiers each form a pair that multiplies one global factor,
	/// first by 1.5 and then by 2.5. Owning both tiers of a pair gives 1.5 × 2.5 = 3.75 times the
	/// value the factor had before either.
	/// </summary>
	public static float[] PRECIO_SKILL_CARBON1 = { 5000000f, 4000000f };
	public static float[] PRECIO_SKILL_CARBON2 = { 40000000f, 35000000f };
	public static float[] PRECIO_SKILL_PRIMAL1 = { 15000000f, 5500000f };
	public static float[] PRECIO_SKILL_PRIMAL2 = { 35000000f, 25000000f };

	/// <summary>
	/// The orchard and field tiers follow the same 1.5-then-2.5 pattern, each on its own multiplier
	/// in obtenerSkill, reaching 3.75 times the starting value when both tiers are owned.
	/// </summary>
	public static float[] PRECIO_SKILL_ORCHARD1 = { 8000000f, 5000000f };
	public static float[] PRECIO_SKILL_ORCHARD2 = { 25000000f, 1.6e7f };
	public static float[] PRECIO_SKILL_FIELD1 = { 35000000f, 25000000f };
	public static float[] PRECIO_SKILL_FIELD2 = { 2e8f, 1.1e8f };

	/// <summary>
	/// Both population upgrades raise a per-building constant in Globals and also multiply
	/// game.poblacionMax by 1.5 at the moment of purchase. Owning both therefore scales the cap by
	/// 1.5 × 1.5 = 2.25.
	/// </summary>
	public static float[] PRECIO_SKILL_POBLACION_MODULO = {200000f, 150000f };
	public static float[] PRECIO_SKILL_POBLACION_RASCACIELOS = {3e5f, 5e5f };

	/// <summary>
	/// The luck tiers add to Globals.SUERTE_VIAJE_ESPACIAL rather than multiply it: by 0.1, 0.15
	/// and 0.2, so all three together add 0.45.
	/// </summary>
	public static float[] PRECIO_SKILL_SUERTE_VIAJE1 = { 5e7f, 4e7f};
	public static float[] PRECIO_SKILL_SUERTE_VIAJE2 = { 9e7f, 6.55e7f};
	public static float[] PRECIO_SKILL_SUERTE_VIAJE3 = { 8e8f, 6.5e8f};

	/// <summary>
	/// The trip-time tiers divide SpaceTrip.PUNTOS_NECESARIOS by 1.2, 1.3, 1.5 and 1.5. With all
	/// four the total divisor is 1.2 × 1.3 × 1.5 × 1.5 = 3.51, leaving about 28.5% of the value it
	/// had before them.
	/// </summary>
	public static float[] PRECIO_SKILL_TIEMPO_VIAJE1 = { 2.5e7f, 1.5e7f};
	public static float[] PRECIO_SKILL_TIEMPO_VIAJE2 = { 9.5e7f, 8e7f};
	public static float[] PRECIO_SKILL_TIEMPO_VIAJE3 = { 3e8f, 2.8e8f};
	public static float[] PRECIO_SKILL_TIEMPO_VIAJE4 = { 1.2e9f, 1e9f};

	/// <summary>
	/// The construction tiers divide Globals.MULT_PRECIOS_CONSTRUCCION by 1.15, 1.2 and 1.25.
	/// Starting from 1, the first tier alone leaves about 0.87, and all three leave 1 / 1.725,
	/// about 0.58.
	/// </summary>
	public static float[] PRECIO_SKILL_PRECIOS_CONSTRUCCION1 = { 3e7f, 2.2e7f };
	public static float[] PRECIO_SKILL_PRECIOS_CONSTRUCCION2 = { 5e7f, 4e7f };
	public static float[] PRECIO_SKILL_PRECIOS_CONSTRUCCION3 = { 1e8f, 9.5e7f };
	/// <summary>
	/// The descriptions form the first part of the popup text built in configurarSkill, with the
	/// cost line added after a newline. They are display text only: the actual effect of each
	/// upgrade comes from the factors applied in obtenerSkill.
	/// </summary>
	public static string DES_SKILL_POINTER_1 = "Gather 1.5x resources per click(applies to CARBON and FOOD).";
	public static string DES_SKILL_POINTER_2 = "Gather 3x resources per click(applies to CARBON and FOOD).";
	public static string DES_SKILL_POINTER_3 = "Gather 3.3x resources per click(applies to CARBON and FOOD).";
	public static string DES_SKILL_POINTER_4 = "Gather 5x resources(75) per click(applies to CARBON and FOOD).";

	public static string DES_SKILL_VERICHIP = "Inserts a VeriChip under the skin of every worker in order to control them. 2x production.";
	public static string DES_SKILL_VERICHIPPRO = "Inserts a VeriChip PRO under the skin of every worker in order to control them. 3x production.";
	public static string DES_SKILL_VERICHIPGOLD = "VeriChip GOLD means the end of every worker rest time. 5x production.";

	public static string DES_SKILL_CARBON1 = "Increases the Carbon production by 1.5x.";
	public static string DES_SKILL_CARBON2 = "Increases the Carbon production by 2.5x.";
	public static string DES_SKILL_PRIMAL1 = "Increases the Primal Cores production by 1.5x.";
	public static string DES_SKILL_PRIMAL2 = "Increases the Primal Cores production by 2.5x.";

	public static string DES_SKILL_ORCHARD1 = "Increases the Orchard Matrix productivity by 1.5x.";
	public static string DES_SKILL_ORCHARD2 = "Increases the Orchard Matrix productivity by 2.5x.";
	public static string DES_SKILL_FIELD1 = "Increases the Generic Food Fields productivity by 1.5x.";
	public static string DES_SKILL_FIELD2 = "Increases the Generic Food Fields productivity by 2.5x.";

	public static string DES_SKILL_POBLACION_MODULO = "Raise the number of people that can live in a module by 1.5x.";
	public static string DES_SKILL_POBLACION_RASCACIELOS = "Raise the number of people that can live in a skycraper by 1.5x.";

	public static string DES_SKILL_SUERTE_VIAJE1 = "Increment your luck in Space Trips +10%" + "(More probability of bringing more things and in more quantity).";
	public static string DES_SKILL_SUERTE_VIAJE2 = "Increment your luck in Space Trips +25%" + "(More probability of bringing more things and in more quantity).";
	public static string DES_SKILL_SUERTE_VIAJE3 = "Increment your luck in Space Trips +45%" + "(More probability of bringing more things and in more quantity).";

	public static string DES_SKILL_TIEMPO_VIAJE1 = "Decreases the Space Trips time(The spaceship arrives 10% earlier).";
	public static string DES_SKILL_TIEMPO_VIAJE2 = "Decreases the Space Trips time(The spaceship arrives 25% earlier).";
	public static string DES_SKILL_TIEMPO_VIAJE3 = "Decreases the Space Trips time(The spaceship arrives 50% earlier).";
	public static string DES_SKILL_TIEMPO_VIAJE4 = "Decreases the Space Trips time(The spaceship arrives 75% earlier).";

	public static string DES_SKILL_PRECIOS_CONSTRUCCION1 = "Decreases all the building construction costs by 15%.";
	public static string DES_SKILL_PRECIOS_CONSTRUCCION2 = "Decreases all the building construction costs by 35%.";
	public static string DES_SKILL_PRECIOS_CONSTRUCCION3 = "Decreases all the building construction costs by 60%.";

    /// <summary>
    /// There is one ownership flag per upgrade, 27 in all across these two lines. They are static,
    /// so they outlive any single Skills instance and are shared by all. obtenerSkill sets a flag
    /// to true and nothing in this class sets one back to false; actualizar, colocarChecks and
    /// allGot read them. Each flag matches its upgrade's switch key, except _pModulo and _pRasca,
    /// whose keys are poblacionModulo and poblacionRascacielos.
    /// </summary>
    public static bool _pointer1, _pointer2, _pointer3, _pointer4, _verichip, _verichipPro, _verichipGold, _carbon1, _carbon2, _primal1, _primal2, _orchard1;
    public static bool _orchard2, _field1, _field2, _pModulo, _pRasca, _suerteViaje1, _suerteViaje2, _suerteViaje3, _tiempoViaje1, _tiempoViaje2, _tiempoViaje3, _tiempoViaje4, _preciosConstruccion1, _preciosConstruccion2, _preciosConstruccion3;
    /// <summary>
    /// The shared game object. Its carbono and primalCores fields are the balances that are checked
    /// and charged, and its nivel, snd and escribirTextos members are used after each purchase.
    /// Awake overwrites whatever value was assigned to this public field beforehand.
    /// </summary>
    public IdleUniverse game;

    /// <summary>
    /// The tooltip object. Its first active Text, searched from itself downward, receives the
    /// description and cost, and its RectTransform is moved next to the mouse by verPopUp.
    /// </summary>
    public GameObject popUp;
    /// <summary>
    /// While true, Update calls verPopUp every frame. In this class it is set only by activarPopUp
    /// and cleared only by desactivarPopUp.
    /// </summary>
    public bool mostrarPopUp;

    /// <summary>
    /// skill_button is the sprite for an upgrade not yet owned and skill_button_comprado the sprite
    /// for an owned one. obtenerSkill switches to the second on purchase, and colocarChecks picks
    /// between them from the flags.
    /// </summary>
    public Sprite skill_button, skill_button_comprado;
    /// <summary>
    /// There is one button per upgrade, 27 across these two lines, in the same order as the flags.
    /// actualizar dereferences every one of them every 0.2 seconds, so each must be assigned: an
    /// exception inside the coroutine ends the loop for all buttons.
    /// </summary>
    public Button pointer1, pointer2, pointer3, pointer4, verichip, verichipPro, verichipGold, carbon1, carbon2, primal1, primal2, orchard1, orchard2, field1, field2, pModulo, pRascacielos;
    public Button suerteViaje1, suerteViaje2, suerteViaje3, tiempoViaje1, tiempoViaje2, tiempoViaje3, tiempoViaje4, preciosConstruccion1, preciosConstruccion2, preciosConstruccion3;
    /// <summary>
    /// Tint sets filled by setColors. The normalColor of verde (green) marks owned buttons, and the
    /// normalColor of amarillo (yellow) marks the rest, both in obtenerSkill and in colocarChecks.
    /// </summary>
    ColorBlock verde, amarillo;

    // Use this for initialization
    void Awake () {
        // Reads the static instance from IdleUniverse, so that instance must already be set when
        // this Awake runs. Otherwise game holds null, and the first balance check in actualizar
        // throws.
        game = IdleUniverse.idleUniverse;
        // Fills verde and amarillo once, so that later calls to colocarChecks or obtenerSkill on
        // this instance read the intended colors.
        setColors();
		// Starts the loop by name. It does its first work after a 0.2 second wait and keeps
		// running until the GameObject is deactivated or destroyed. Awake runs only once, so
		// nothing in this class restarts the loop after a deactivate and reactivate.
		StartCoroutine("actualizar");
	}

    /// <summary>
    /// ColorBlock is a struct, so new ColorBlock() starts with every color, the multiplier and the
    /// fade duration at their zero defaults. Each block then gets its disabled, pressed, normal and
    /// highlighted colors set one by one.
    /// </summary>
    private void setColors()
    {
        verde = new ColorBlock();
        verde.disabledColor = Color.gray;
        amarillo = new ColorBlock();
        amarillo.disabledColor = Color.gray;
        verde.pressedColor = Color.green;
        verde.normalColor = Color.green;
        verde.highlightedColor = Color.white;
        amarillo.pressedColor = Color.yellow;
        amarillo.normalColor = Color.yellow;
        amarillo.highlightedColor = Color.white;
        // The zeroed struct would leave colorMultiplier at 0. Setting it to 1 keeps the colors as
        // given if either block is applied where the multiplier is used.
        verde.colorMultiplier = 1;
        amarillo.colorMultiplier = 1;
    }

	// Update is called once per frame
	void Update () {
        // Repositioning every frame, rather than once, keeps the popup following the cursor for as
        // long as mostrarPopUp is true.
        if (mostrarPopUp)
        {
            verPopUp();
        }
	}

    /// <summary>
    /// Turns on follow mode and shows the popup. The text comes separately from configurarSkill, so
    /// a caller sets it either before or after this call.
    /// </summary>
    public void activarPopUp()
    {
        mostrarPopUp = true;
        // Activates the popup immediately; Update starts moving it beside the cursor from the next
        // frame.
        popUp.SetActive(true);
    }

    /// <summary>
    /// Builds the popup text as the description, a newline, "Cost: ", the carbon price with " C, ",
    /// and the primal price with " PC.". The key must match a case string exactly. Any other key,
    /// including null, matches no case and leaves the previous text in place.
    /// </summary>
    public void configurarSkill(string skill)
    {
        // GetComponentInChildren searches the popup first and then its descendants, skipping
        // inactive objects by default. Each case writes to the first active Text it finds.
        switch (skill)
        {
            // The pointer tiers format both prices with Utils.representarNumero. Many of the later
            // cases instead use ToString with the custom format "#,#", which rounds to a whole
            // number and inserts the current culture's group separators.
            case "pointer1": popUp.GetComponentInChildren<Text>().text = DES_SKILL_POINTER_1 + "\nCost: " +
                Utils.representarNumero(PRECIO_SKILL_POINTER_1[0]) + " C, " + Utils.representarNumero(PRECIO_SKILL_POINTER_1[1]) + " PC."; break;
            case "pointer2": popUp.GetComponentInChildren<Text>().text = DES_SKILL_POINTER_2 + "\nCost: " +
                Utils.representarNumero(PRECIO_SKILL_POINTER_2[0]) + " C, " + Utils.representarNumero(PRECIO_SKILL_POINTER_2[1]) + " PC."; break;
            case "pointer3": popUp.GetComponentInChildren<Text>().text = DES_SKILL_POINTER_3 + "\nCost: " +
                Utils.representarNumero(PRECIO_SKILL_POINTER_3[0]) + " C, " + Utils.representarNumero(PRECIO_SKILL_POINTER_3[1]) + " PC."; break;
            case "pointer4": popUp.GetComponentInChildren<Text>().text = DES_SKILL_POINTER_4 + "\nCost: " +
                Utils.representarNumero(PRECIO_SKILL_POINTER_4[0]) + " C, " + Utils.representarNumero(PRECIO_SKILL_POINTER_4[1]) + " PC."; break;
            // With "#,#", this case yields the verichip description followed by "Cost: 8,000,000
            // C, 9,000,000 PC." under a culture that groups digits with commas.
            case "verichip": popUp.GetComponentInChildren<Text>().text = DES_SKILL_VERICHIP + "\nCost: " +
                PRECIO_SKILL_VERICHIP[0].ToString("#,#") + " C, " + PRECIO_SKILL_VERICHIP[1].ToString("#,#") + " PC."; break;
            case "verichipPro": popUp.GetComponentInChildren<Text>().text = DES_SKILL_VERICHIPPRO + "\nCost: " +
                Utils.representarNumero(PRECIO_SKILL_VERICHIPPRO[0]) + " C, " + Utils.representarNumero(PRECIO_SKILL_VERICHIPPRO[1]) + " PC."; break;
            case "verichipGold": popUp.GetComponentInChildren<Text>().text = DES_SKILL_VERICHIPGOLD + "\nCost: " +
                Utils.representarNumero(PRECIO_SKILL_VERICHIPGOLD[0]) + " C, " + Utils.representarNumero(PRECIO_SKILL_VERICHIPGOLD[1]) + " PC."; break;
            case "carbon1": popUp.GetComponentInChildren<Text>().text = DES_SKILL_CARBON1 + "\nCost: " +
                PRECIO_SKILL_CARBON1[0].ToString("#,#") + " C, " + PRECIO_SKILL_CARBON1[1].ToString("#,#") + " PC."; break;
            case "carbon2": popUp.GetComponentInChildren<Text>().text = DES_SKILL_CARBON2 + "\nCost: " +
                Utils.representarNumero(PRECIO_SKILL_CARBON2[0]) + " C, " + Utils.representarNumero(PRECIO_SKILL_CARBON2[1]) + " PC."; break;
            case "primal1": popUp.GetComponentInChildren<Text>().text = DES_SKILL_PRIMAL1 + "\nCost: " +
                PRECIO_SKILL_PRIMAL1[0].ToString("#,#") + " C, " + PRECIO_SKILL_PRIMAL1[1].ToString("#,#") + " PC."; break;
            case "primal2": popUp.GetComponentInChildren<Text>().text = DES_SKILL_PRIMAL2 + "\nCost: " +
                Utils.representarNumero(PRECIO_SKILL_PRIMAL2[0]) + " C, " + Utils.representarNumero(PRECIO_SKILL_PRIMAL2[1]) + " PC."; break;
            case "orchard1": popUp.GetComponentInChildren<Text>().text = DES_SKILL_ORCHARD1 + "\nCost: " +
                PRECIO_SKILL_ORCHARD1[0].ToString("#,#") + " C, " + PRECIO_SKILL_ORCHARD1[1].ToString("#,#") + " PC."; break;
            case "orchard2": popUp.GetComponentInChildren<Text>().text = DES_SKILL_ORCHARD2 + "\nCost: " +
                PRECIO_SKILL_ORCHARD2[0].ToString("#,#") + " C, " + PRECIO_SKILL_ORCHARD2[1].ToString("#,#") + " PC."; break;
            case "field1": popUp.GetComponentInChildren<Text>().text = DES_SKILL_FIELD1 + "\nCost: " +
                PRECIO_SKILL_FIELD1[0].ToString("#,#") + " C, " + PRECIO_SKILL_FIELD1[1].ToString("#,#") + " PC."; break;
            case "field2": popUp.GetComponentInChildren<Text>().text = DES_SKILL_FIELD2 + "\nCost: " +
                PRECIO_SKILL_FIELD2[0].ToString("#,#") + " C, " + PRECIO_SKILL_FIELD2[1].ToString("#,#") + " PC."; break;
            // Keys used here must also exist in recursosSuficientes and obtenerSkill. A key
            // present here but missing from either of those would show a popup for an upgrade that
            // can never be bought.
            case "poblacionModulo": popUp.GetComponentInChildren<Text>().text = DES_SKILL_POBLACION_MODULO + "\nCost: " +
                PRECIO_SKILL_POBLACION_MODULO[0].ToString("#,#") + " C, " + PRECIO_SKILL_POBLACION_MODULO[1].ToString("#,#") + " PC."; break;
            case "poblacionRascacielos": popUp.GetComponentInChildren<Text>().text = DES_SKILL_POBLACION_RASCACIELOS + "\nCost: " +
                PRECIO_SKILL_POBLACION_RASCACIELOS[0].ToString("#,#") + " C, " + PRECIO_SKILL_POBLACION_RASCACIELOS[1].ToString("#,#") + " PC."; break;
            case "suerteViaje1": popUp.GetComponentInChildren<Text>().text = DES_SKILL_SUERTE_VIAJE1 + "\nCost: " +
                PRECIO_SKILL_SUERTE_VIAJE1[0].ToString("#,#") + " C, " + PRECIO_SKILL_SUERTE_VIAJE1[1].ToString("#,#") + " PC."; break;
            case "suerteViaje2": popUp.GetComponentInChildren<Text>().text = DES_SKILL_SUERTE_VIAJE2 + "\nCost: " +
                PRECIO_SKILL_SUERTE_VIAJE2[0].ToString("#,#") + " C, " + PRECIO_SKILL_SUERTE_VIAJE2[1].ToString("#,#") + " PC."; break;
            case "suerteViaje3": popUp.GetComponentInChildren<Text>().text = DES_SKILL_SUERTE_VIAJE3 + "\nCost: " +
                PRECIO_SKILL_SUERTE_VIAJE3[0].ToString("#,#") + " C, " + PRECIO_SKILL_SUERTE_VIAJE3[1].ToString("#,#") + " PC."; break;
            case "tiempoViaje1": popUp.GetComponentInChildren<Text>().text = DES_SKILL_TIEMPO_VIAJE1 + "\nCost: " +
                PRECIO_SKILL_TIEMPO_VIAJE1[0].ToString("#,#") + " C, " + PRECIO_SKILL_TIEMPO_VIAJE1[1].ToString("#,#") + " PC."; break;
            case "tiempoViaje2": popUp.GetComponentInChildren<Text>().text = DES_SKILL_TIEMPO_VIAJE2 + "\nCost: " +
                PRECIO_SKILL_TIEMPO_VIAJE2[0].ToString("#,#") + " C, " + PRECIO_SKILL_TIEMPO_VIAJE2[1].ToString("#,#") + " PC."; break;
            case "tiempoViaje3": popUp.GetComponentInChildren<Text>().text = DES_SKILL_TIEMPO_VIAJE3 + "\nCost: " +
                PRECIO_SKILL_TIEMPO_VIAJE3[0].ToString("#,#") + " C, " + PRECIO_SKILL_TIEMPO_VIAJE3[1].ToString("#,#") + " PC."; break;
            case "tiempoViaje4": popUp.GetComponentInChildren<Text>().text = DES_SKILL_TIEMPO_VIAJE4 + "\nCost: " +
                PRECIO_SKILL_TIEMPO_VIAJE4[0].ToString("#,#") + " C, " + PRECIO_SKILL_TIEMPO_VIAJE4[1].ToString("#,#") + " PC."; break;
            case "preciosConstruccion1": popUp.GetComponentInChildren<Text>().text = DES_SKILL_PRECIOS_CONSTRUCCION1 + "\nCost: " +
                PRECIO_SKILL_PRECIOS_CONSTRUCCION1[0].ToString("#,#") + " C, " + PRECIO_SKILL_PRECIOS_CONSTRUCCION1[1].ToString("#,#") + " PC."; break;
            case "preciosConstruccion2": popUp.GetComponentInChildren<Text>().text = DES_SKILL_PRECIOS_CONSTRUCCION2 + "\nCost: " +
                PRECIO_SKILL_PRECIOS_CONSTRUCCION2[0].ToString("#,#") + " C, " + PRECIO_SKILL_PRECIOS_CONSTRUCCION2[1].ToString("#,#") + " PC."; break;
            case "preciosConstruccion3": popUp.GetComponentInChildren<Text>().text = DES_SKILL_PRECIOS_CONSTRUCCION3 + "\nCost: " +
                PRECIO_SKILL_PRECIOS_CONSTRUCCION3[0].ToString("#,#") + " C, " + PRECIO_SKILL_PRECIOS_CONSTRUCCION3[1].ToString("#,#") + " PC."; break;
        }
    }

    /// <summary>
    /// Turns off follow mode and hides the popup.
    /// </summary>
    public void desactivarPopUp()
    {
        // Cleared before hiding. If the flag stayed true, Update would call verPopUp on the next
        // frame, and verPopUp activates the popup again.
        mostrarPopUp = false;
        popUp.SetActive(false);
    }

    /// <summary>
    /// Places the popup's pivot to the right of and below the cursor, offset by 55% of its width
    /// and height, then activates it. For example, a 200 by 100 popup with the mouse at (500, 300)
    /// is placed at (610, 245). With a centred pivot, its left edge sits 10 units right of the
    /// cursor and its top edge 5 units below it.
    /// </summary>
    public void verPopUp()
    {
        // sizeDelta is a Vector2, and assigning it to a Vector3 sets z to 0. It equals the rect's
        // actual size only when the anchors coincide.
        Vector3 sizee = popUp.GetComponent<RectTransform>().sizeDelta;
        // Input.mousePosition is in screen pixels and is written to a world position. The popup
        // therefore lines up with the cursor only where the two spaces match, as on a screen-space
        // overlay canvas.
        Vector3 mouse = new Vector3(Input.mousePosition.x + (sizee.x * 1.1f) / 2, Input.mousePosition.y - (sizee.y*1.1f) / 2);
        popUp.GetComponent<RectTransform>().position = mouse;
        // Activating on every call keeps the popup visible even if something else hid it while
        // mostrarPopUp stayed true.
        popUp.SetActive(true);
    }

    /// <summary>
    /// Every 0.2 seconds, makes each button interactable when the player can afford its upgrade or
    /// already owns it, and non-interactable otherwise. A click on an owned button either stops in
    /// comprarSkill, if the balances are short, or reaches the ownership guard in obtenerSkill and
    /// does nothing. Each block is independent of the others.
    /// </summary>
    IEnumerator actualizar()
    {
        // The loop has no exit condition; it ends only when Unity stops the coroutine.
        while (true)
        {
            // The wait comes first, so buttons keep their scene states for the first 0.2 seconds
            // after Awake. WaitForSeconds uses scaled time, so a time scale of 0 pauses these
            // updates.
            yield return new WaitForSeconds(0.2f);
            // Example: with 20000 carbon and 12000 primal cores, pointer1 (15000, 10000) becomes
            // interactable. pointer2 (45000, 30000) stays non-interactable unless _pointer2 is
            // already true.
            if (recursosSuficientes("pointer1") || _pointer1)
            {
                pointer1.interactable = true;
            }
            else
                pointer1.interactable = false;

            if (recursosSuficientes("pointer2") || _pointer2)
            {
                pointer2.interactable = true;
            }
            else
                pointer2.interactable = false;

            if (recursosSuficientes("pointer3") || _pointer3)
            {
                pointer3.interactable = true;
            }
            else
                pointer3.interactable = false;

            if (recursosSuficientes("pointer4") || _pointer4)
            {
                pointer4.interactable = true;
            }
            else
                pointer4.interactable = false;

            if (recursosSuficientes("verichip") || _verichip)
            {
                verichip.interactable = true;
            }
            else
                verichip.interactable = false;

            if (recursosSuficientes("verichipPro") || _verichipPro)
            {
                verichipPro.interactable = true;
            }
            else
            {
                verichipPro.interactable = false;
            }

            if (recursosSuficientes("verichipGold") || _verichipGold)
            {
                verichipGold.interactable = true;
            }
            else
                verichipGold.interactable = false;

            if (recursosSuficientes("carbon1") || _carbon1)
            {
                carbon1.interactable = true;
            }
            else
                carbon1.interactable = false;

            if (recursosSuficientes("carbon2") || _carbon2)
            {
                carbon2.interactable = true;
            }
            else
                carbon2.interactable = false;

            if (recursosSuficientes("primal1") || _primal1)
            {
                primal1.interactable = true;
            }
            else
                primal1.interactable = false;

            if (recursosSuficientes("primal2") || _primal2)
            {
                primal2.interactable = true;
            }
            else
                primal2.interactable = false;

            if (recursosSuficientes("orchard1") || _orchard1)
            {
                orchard1.interactable = true;
            }
            else
                orchard1.interactable = false;

            if (recursosSuficientes("orchard2") || _orchard2)
            {
                orchard2.interactable = true;
            }
            else
                orchard2.interactable = false;

            if (recursosSuficientes("field1") || _field1)
            {
                field1.interactable = true;
            }
            else
                field1.interactable = false;

            if (recursosSuficientes("field2") || _field2)
            {
                field2.interactable = true;
            }
            else
                field2.interactable = false;

            // This block pairs the key poblacionModulo with _pModulo and the pModulo button. The
            // next block pairs poblacionRascacielos with _pRasca and the pRascacielos button.
            if (recursosSuficientes("poblacionModulo") || _pModulo)
            {
                pModulo.interactable = true;
            }
            else
                pModulo.interactable = false;

            if (recursosSuficientes("poblacionRascacielos") || _pRasca)
            {
                pRascacielos.interactable = true;
            }
            else
                pRascacielos.interactable = false;

            if (recursosSuficientes("suerteViaje1") || _suerteViaje1)
            {
                suerteViaje1.interactable = true;
            }
            else
                suerteViaje1.interactable = false;

            if (recursosSuficientes("suerteViaje2") || _suerteViaje2)
            {
                suerteViaje2.interactable = true;
            }
            else
                suerteViaje2.interactable = false;

            if (recursosSuficientes("suerteViaje3") || _suerteViaje3)
            {
                suerteViaje3.interactable = true;
            }
            else
                suerteViaje3.interactable = false;

            if (recursosSuficientes("tiempoViaje1") || _tiempoViaje1)
            {
                tiempoViaje1.interactable = true;
            }
            else
                tiempoViaje1.interactable = false;

            if (recursosSuficientes("tiempoViaje2") || _tiempoViaje2)
            {
                tiempoViaje2.interactable = true;
            }
            else
                tiempoViaje2.interactable = false;

            if (recursosSuficientes("tiempoViaje3") || _tiempoViaje3)
            {
                tiempoViaje3.interactable = true;
            }
            else
                tiempoViaje3.interactable = false;

            if (recursosSuficientes("tiempoViaje4") || _tiempoViaje4)
            {
                tiempoViaje4.interactable = true;
            }
            else
                tiempoViaje4.interactable = false;

            if (recursosSuficientes("preciosConstruccion1") || _preciosConstruccion1)
            {
                preciosConstruccion1.interactable = true;
            }
            else
                preciosConstruccion1.interactable = false;

            if (recursosSuficientes("preciosConstruccion2") || _preciosConstruccion2)
            {
                preciosConstruccion2.interactable = true;
            }
            else
                preciosConstruccion2.interactable = false;

            // This is the last of the 27 checks. A new upgrade needs its own block here, a case in
            // each of the three switches, a flag, a button, and entries in allGot and
            // colocarChecks.
            if (recursosSuficientes("preciosConstruccion3") || _preciosConstruccion3)
            {
                preciosConstruccion3.interactable = true;
            }
            else
                preciosConstruccion3.interactable = false;
        }
    }

    /// <summary>
    /// Public purchase entry, taking the same string keys as the switches. The affordability check
    /// comes first because obtenerSkill subtracts the prices without checking balances. An unknown
    /// key fails the check through its default case, so nothing happens.
    /// </summary>
    public void comprarSkill(string skill)
    {
        if (recursosSuficientes(skill))
            obtenerSkill(skill);
    }

    /// <summary>
    /// Returns true only when carbono is at least price index 0 and primalCores is at least price
    /// index 1; equality counts as enough. It ignores ownership, so it also returns true for an
    /// upgrade already owned.
    /// </summary>
    private bool recursosSuficientes(string skill)
    {
        switch (skill)
        {
            case "pointer1":
                // Example: 15000 carbon with 9999 primal cores fails here because the second
                // comparison is false, even though the carbon requirement is met.
                if (game.carbono >= PRECIO_SKILL_POINTER_1[0] && game.primalCores >= PRECIO_SKILL_POINTER_1[1])
                    return true;
                else
                    return false;
            case "pointer2":
                if (game.carbono >= PRECIO_SKILL_POINTER_2[0] && game.primalCores >= PRECIO_SKILL_POINTER_2[1])
                    return true;
                else
                    return false;
            case "pointer3":
                if (game.carbono >= PRECIO_SKILL_POINTER_3[0] && game.primalCores >= PRECIO_SKILL_POINTER_3[1])
                    return true;
                else
                    return false;
            case "pointer4":
                if (game.carbono >= PRECIO_SKILL_POINTER_4[0] && game.primalCores >= PRECIO_SKILL_POINTER_4[1])
                    return true;
                else
                    return false;
            case "verichip":
                if (game.carbono >= PRECIO_SKILL_VERICHIP[0] && game.primalCores >= PRECIO_SKILL_VERICHIP[1])
                    return true;
                else
                    return false;
            case "verichipPro":
                if (game.carbono >= PRECIO_SKILL_VERICHIPPRO[0] && game.primalCores >= PRECIO_SKILL_VERICHIPPRO[1])
                    return true;
                else
                    return false;
            case "verichipGold":
                if (game.carbono >= PRECIO_SKILL_VERICHIPGOLD[0] && game.primalCores >= PRECIO_SKILL_VERICHIPGOLD[1])
                    return true;
                else
                    return false;
            case "carbon1":
                if (game.carbono >= PRECIO_SKILL_CARBON1[0] && game.primalCores >= PRECIO_SKILL_CARBON1[1])
                    return true;
                else
                    return false;
            case "carbon2":
                if (game.carbono >= PRECIO_SKILL_CARBON2[0] && game.primalCores >= PRECIO_SKILL_CARBON2[1])
                    return true;
                else
                    return false;
            case "primal1":
                if (game.carbono >= PRECIO_SKILL_PRIMAL1[0] && game.primalCores >= PRECIO_SKILL_PRIMAL1[1])
                    return true;
                else
                    return false;
            case "primal2":
                if (game.carbono >= PRECIO_SKILL_PRIMAL2[0] && game.primalCores >= PRECIO_SKILL_PRIMAL2[1])
                    return true;
                else
                    return false;
            case "orchard1":
                if (game.carbono >= PRECIO_SKILL_ORCHARD1[0] && game.primalCores >= PRECIO_SKILL_ORCHARD1[1])
                    return true;
                else
                    return false;
            case "orchard2":
                if (game.carbono >= PRECIO_SKILL_ORCHARD2[0] && game.primalCores >= PRECIO_SKILL_ORCHARD2[1])
                    return true;
                else
                    return false;
            case "field1":
                if (game.carbono >= PRECIO_SKILL_FIELD1[0] && game.primalCores >= PRECIO_SKILL_FIELD1[1])
                    return true;
                else
                    return false;
            case "field2":
                if (game.carbono >= PRECIO_SKILL_FIELD2[0] && game.primalCores >= PRECIO_SKILL_FIELD2[1])
                    return true;
                else
                    return false;
            case "poblacionModulo":
                if (game.carbono >= PRECIO_SKILL_POBLACION_MODULO[0] && game.primalCores >= PRECIO_SKILL_POBLACION_MODULO[1])
                    return true;
                else
                    return false;
            case "poblacionRascacielos":
                if (game.carbono >= PRECIO_SKILL_POBLACION_RASCACIELOS[0] && game.primalCores >= PRECIO_SKILL_POBLACION_RASCACIELOS[1])
                    return true;
                else
                    return false;
            case "suerteViaje1":
                if (game.carbono >= PRECIO_SKILL_SUERTE_VIAJE1[0] && game.primalCores >= PRECIO_SKILL_SUERTE_VIAJE1[1])
                    return true;
                else
                    return false;
            case "suerteViaje2":
                if (game.carbono >= PRECIO_SKILL_SUERTE_VIAJE2[0] && game.primalCores >= PRECIO_SKILL_SUERTE_VIAJE2[1])
                    return true;
                else
                    return false;
            case "suerteViaje3":
                if (game.carbono >= PRECIO_SKILL_SUERTE_VIAJE3[0] && game.primalCores >= PRECIO_SKILL_SUERTE_VIAJE3[1])
                    return true;
                else
                    return false;
            case "tiempoViaje1":
                if (game.carbono >= PRECIO_SKILL_TIEMPO_VIAJE1[0] && game.primalCores >= PRECIO_SKILL_TIEMPO_VIAJE1[1])
                    return true;
                else
                    return false;
            case "tiempoViaje2":
                if (game.carbono >= PRECIO_SKILL_TIEMPO_VIAJE2[0] && game.primalCores >= PRECIO_SKILL_TIEMPO_VIAJE2[1])
                    return true;
                else
                    return false;
            case "tiempoViaje3":
                if (game.carbono >= PRECIO_SKILL_TIEMPO_VIAJE3[0] && game.primalCores >= PRECIO_SKILL_TIEMPO_VIAJE3[1])
                    return true;
                else
                    return false;
            case "tiempoViaje4":
                if (game.carbono >= PRECIO_SKILL_TIEMPO_VIAJE4[0] && game.primalCores >= PRECIO_SKILL_TIEMPO_VIAJE4[1])
                    return true;
                else
                    return false;
            case "preciosConstruccion1":
                if (game.carbono >= PRECIO_SKILL_PRECIOS_CONSTRUCCION1[0] && game.primalCores >= PRECIO_SKILL_PRECIOS_CONSTRUCCION1[1])
                    return true;
                else
                    return false;
            case "preciosConstruccion2":
                if (game.carbono >= PRECIO_SKILL_PRECIOS_CONSTRUCCION2[0] && game.primalCores >= PRECIO_SKILL_PRECIOS_CONSTRUCCION2[1])
                    return true;
                else
                    return false;
            case "preciosConstruccion3":
                if (game.carbono >= PRECIO_SKILL_PRECIOS_CONSTRUCCION3[0] && game.primalCores >= PRECIO_SKILL_PRECIOS_CONSTRUCCION3[1])
                    return true;
                else
                    return false;
            // Handles every key not listed, including null, because a null string matches no case
            // label in a C# switch.
            default:
                return false;
        }
    }
    /// <summary>
    /// Applies one upgrade if its flag is still false. Each case runs the same steps in the same
    /// order: change the matching value, charge both prices, set the flag, switch the sprite,
    /// refresh texts, call Utils.addClick, grant game.nivel.XP_BUY_SKILL experience, play the
    /// "skill" sound, and tint the button green. It relies on the caller having checked the
    /// balances first.
    /// </summary>
    private void obtenerSkill(string skill)
    {
        // A key that matches no case falls through the switch and changes nothing.
        switch (skill)
        {
            case "pointer1":
                // The flag guard makes a second purchase of the same upgrade do nothing: no charge
                // and no second multiplication.
                if (!_pointer1)
                {
                    // Multiplies, so the tiers stack. pointer1 alone turns a factor of 1 into 1.5,
                    // and all four tiers give 1.5 × 3 × 3.33333 × 5, about 75.
                    Globals.MULT_CLICK *= 1.5f;
                    // Charged after the effect and before the text refresh, so the refreshed
                    // totals already show the lower balances.
                    game.carbono -= PRECIO_SKILL_POINTER_1[0];
                    game.primalCores -= PRECIO_SKILL_POINTER_1[1];
                    // Set right after charging. From now on the next actualizar tick keeps this
                    // button interactable, and the guard above rejects any repeat.
                    _pointer1 = true;
                    // Visual change only; colocarChecks later draws the same sprite from the flag.
                    pointer1.GetComponent<Image>().sprite = skill_button_comprado;
                    // Runs after both the value change and the charge, so anything it reads from
                    // Globals and the game already includes this purchase.
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    // Every upgrade grants the same XP_BUY_SKILL amount, whatever its price.
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    // The tint is applied last. verde.normalColor is Color.green, as set in
                    // setColors.
                    pointer1.GetComponent<Image>().color = verde.normalColor;
                }
                    break;
            case "pointer2":
                if (!_pointer2)
                {
                    Globals.MULT_CLICK *= 3f;
                    game.carbono -= PRECIO_SKILL_POINTER_2[0];
                    game.primalCores -= PRECIO_SKILL_POINTER_2[1];
                    _pointer2 = true;
                    pointer2.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    pointer2.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "pointer3":
                if (!_pointer3)
                {
                    // Uses the float literal 3.33333 rather than an exact third. After pointer1
                    // and pointer2, a factor of 1 has reached 4.5, and this step takes it to about
                    // 15.
                    Globals.MULT_CLICK *= 3.33333f;
                    game.carbono -= PRECIO_SKILL_POINTER_3[0];
                    game.primalCores -= PRECIO_SKILL_POINTER_3[1];
                    _pointer3 = true;
                    pointer3.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    pointer3.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "pointer4":
                if (!_pointer4)
                {
                    // Multiplying by 5 after the other three tiers takes the factor from about 15
                    // to about 75.
                    Globals.MULT_CLICK *= 5f;
                    game.carbono -= PRECIO_SKILL_POINTER_4[0];
                    game.primalCores -= PRECIO_SKILL_POINTER_4[1];
                    _pointer4 = true;
                    pointer4.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    pointer4.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "verichip":
                if (!_verichip)
                {
                    // The general production factor. The three chip tiers multiply it by 2, 3 and
                    // 5, which is 30 times in total once all three are owned.
                    Globals.MULT_GENERAL_PRODUCCION *= 2f;
                    game.carbono -= PRECIO_SKILL_VERICHIP[0];
                    game.primalCores -= PRECIO_SKILL_VERICHIP[1];
                    _verichip = true;
                    verichip.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    verichip.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "verichipPro":
                if (!_verichipPro)
                {
                    Globals.MULT_GENERAL_PRODUCCION *= 3f;
                    game.carbono -= PRECIO_SKILL_VERICHIPPRO[0];
                    game.primalCores -= PRECIO_SKILL_VERICHIPPRO[1];
                    _verichipPro = true;
                    verichipPro.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    verichipPro.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "verichipGold":
                if (!_verichipGold)
                {
                    Globals.MULT_GENERAL_PRODUCCION *= 5f;
                    game.carbono -= PRECIO_SKILL_VERICHIPGOLD[0];
                    game.primalCores -= PRECIO_SKILL_VERICHIPGOLD[1];
                    _verichipGold = true;
                    verichipGold.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    verichipGold.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "carbon1":
                if (!_carbon1)
                {
                    // The carbon synthesis factor. With carbon2 also owned, it is multiplied by
                    // 1.5 × 2.5 = 3.75 overall.
                    Globals.MULT_PRODUCCION_SINT_CARBONO *= 1.5f;
                    game.carbono -= PRECIO_SKILL_CARBON1[0];
                    game.primalCores -= PRECIO_SKILL_CARBON1[1];
                    _carbon1 = true;
                    carbon1.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    carbon1.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "carbon2":
                if (!_carbon2)
                {
                    Globals.MULT_PRODUCCION_SINT_CARBONO *= 2.5f;
                    game.carbono -= PRECIO_SKILL_CARBON2[0];
                    game.primalCores -= PRECIO_SKILL_CARBON2[1];
                    _carbon2 = true;
                    carbon2.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    carbon2.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "primal1":
                if (!_primal1)
                {
                    // The primal synthesis factor, which follows the same 1.5-then-2.5 steps as
                    // carbon, reaching 3.75 with both tiers.
                    Globals.MULT_PRODUCCION_SINT_PRIMAL *= 1.5f;
                    game.carbono -= PRECIO_SKILL_PRIMAL1[0];
                    game.primalCores -= PRECIO_SKILL_PRIMAL1[1];
                    _primal1 = true;
                    primal1.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    primal1.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "primal2":
                if (!_primal2)
                {
                    Globals.MULT_PRODUCCION_SINT_PRIMAL *= 2.5f;
                    game.carbono -= PRECIO_SKILL_PRIMAL2[0];
                    game.primalCores -= PRECIO_SKILL_PRIMAL2[1];
                    _primal2 = true;
                    primal2.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    primal2.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "orchard1":
                if (!_orchard1)
                {
                    // The orchard multiplier. orchard2 multiplies it again by 2.5, giving 3.75
                    // when both are owned.
                    Globals.MULT_PRODUCCION_ORCHARD *= 1.5f;
                    game.carbono -= PRECIO_SKILL_ORCHARD1[0];
                    game.primalCores -= PRECIO_SKILL_ORCHARD1[1];
                    _orchard1 = true;
                    orchard1.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    orchard1.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "orchard2":
                if (!_orchard2)
                {
                    Globals.MULT_PRODUCCION_ORCHARD *= 2.5f;
                    game.carbono -= PRECIO_SKILL_ORCHARD2[0];
                    game.primalCores -= PRECIO_SKILL_ORCHARD2[1];
                    _orchard2 = true;
                    orchard2.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    orchard2.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "field1":
                if (!_field1)
                {
                    // The field multiplier. field2 multiplies it again by 2.5, giving 3.75 when
                    // both are owned.
                    Globals.MULT_PRODUCCION_FIELD *= 1.5f;
                    game.carbono -= PRECIO_SKILL_FIELD1[0];
                    game.primalCores -= PRECIO_SKILL_FIELD1[1];
                    _field1 = true;
                    field1.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    field1.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "field2":
                if (!_field2)
                {
                    Globals.MULT_PRODUCCION_FIELD *= 2.5f;
                    game.carbono -= PRECIO_SKILL_FIELD2[0];
                    game.primalCores -= PRECIO_SKILL_FIELD2[1];
                    _field2 = true;
                    field2.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    field2.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "poblacionModulo":
                if (!_pModulo)
                {
                    // Two values change here: the per-module constant in Globals, and
                    // game.poblacionMax on the next line. Both are multiplied by 1.5, so a cap of
                    // 1000 becomes 1500 right away.
                    Globals.PERSONAS_MODULO *= 1.5f;
                    game.poblacionMax *= 1.5f;
                    game.carbono -= PRECIO_SKILL_POBLACION_MODULO[0];
                    game.primalCores -= PRECIO_SKILL_POBLACION_MODULO[1];
                    _pModulo = true;
                    pModulo.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    pModulo.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "poblacionRascacielos":
                if (!_pRasca)
                {
                    Globals.PERSONAS_RASCACIELOS *= 1.5f;
                    // Multiplies the whole cap again, not only the skyscraper share. After both
                    // population upgrades, a cap of 1000 becomes 2250.
                    game.poblacionMax *= 1.5f;
                    game.carbono -= PRECIO_SKILL_POBLACION_RASCACIELOS[0];
                    game.primalCores -= PRECIO_SKILL_POBLACION_RASCACIELOS[1];
                    _pRasca = true;
                    pRascacielos.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    pRascacielos.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "suerteViaje1":
                if (!_suerteViaje1)
                {
                    // Added, not multiplied. With all three luck tiers the value rises by 0.1 +
                    // 0.15 + 0.2 = 0.45, whatever its starting value.
                    Globals.SUERTE_VIAJE_ESPACIAL += 0.1f;
                    game.carbono -= PRECIO_SKILL_SUERTE_VIAJE1[0];
                    game.primalCores -= PRECIO_SKILL_SUERTE_VIAJE1[1];
                    _suerteViaje1 = true;
                    suerteViaje1.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    suerteViaje1.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "suerteViaje2":
                if (!_suerteViaje2)
                {
                    Globals.SUERTE_VIAJE_ESPACIAL += 0.15f;
                    game.carbono -= PRECIO_SKILL_SUERTE_VIAJE2[0];
                    game.primalCores -= PRECIO_SKILL_SUERTE_VIAJE2[1];
                    _suerteViaje2 = true;
                    suerteViaje2.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    suerteViaje2.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "suerteViaje3":
                if (!_suerteViaje3)
                {
                    Globals.SUERTE_VIAJE_ESPACIAL += 0.2f;
                    game.carbono -= PRECIO_SKILL_SUERTE_VIAJE3[0];
                    game.primalCores -= PRECIO_SKILL_SUERTE_VIAJE3[1];
                    _suerteViaje3 = true;
                    suerteViaje3.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    suerteViaje3.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "tiempoViaje1":
                if (!_tiempoViaje1)
                {
                    // Divides the value stored in SpaceTrip, so the tiers compound. A value of
                    // 1000 becomes about 833.3 after this tier alone.
                    SpaceTrip.PUNTOS_NECESARIOS /= 1.2f;
                    game.carbono -= PRECIO_SKILL_TIEMPO_VIAJE1[0];
                    game.primalCores -= PRECIO_SKILL_TIEMPO_VIAJE1[1];
                    _tiempoViaje1 = true;
                    tiempoViaje1.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    tiempoViaje1.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "tiempoViaje2":
                if (!_tiempoViaje2)
                {
                    // After the first two tiers, 1000 becomes 1000 / 1.56, about 641.
                    SpaceTrip.PUNTOS_NECESARIOS /= 1.3f;
                    game.carbono -= PRECIO_SKILL_TIEMPO_VIAJE2[0];
                    game.primalCores -= PRECIO_SKILL_TIEMPO_VIAJE2[1];
                    _tiempoViaje2 = true;
                    tiempoViaje2.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    tiempoViaje2.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "tiempoViaje3":
                if (!_tiempoViaje3)
                {
                    // Tiers three and four both divide by 1.5. With all four tiers, 1000 becomes
                    // 1000 / 3.51, about 285.
                    SpaceTrip.PUNTOS_NECESARIOS /= 1.5f;
                    game.carbono -= PRECIO_SKILL_TIEMPO_VIAJE3[0];
                    game.primalCores -= PRECIO_SKILL_TIEMPO_VIAJE3[1];
                    _tiempoViaje3 = true;
                    tiempoViaje3.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    tiempoViaje3.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "tiempoViaje4":
                if (!_tiempoViaje4)
                {
                    SpaceTrip.PUNTOS_NECESARIOS /= 1.5f;
                    game.carbono -= PRECIO_SKILL_TIEMPO_VIAJE4[0];
                    game.primalCores -= PRECIO_SKILL_TIEMPO_VIAJE4[1];
                    _tiempoViaje4 = true;
                    tiempoViaje4.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    tiempoViaje4.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "preciosConstruccion1":
                if (!_preciosConstruccion1)
                {
                    // Dividing the price factor by 1.15 takes a value of 1 to about 0.8696.
                    Globals.MULT_PRECIOS_CONSTRUCCION /= 1.15f;
                    game.carbono -= PRECIO_SKILL_PRECIOS_CONSTRUCCION1[0];
                    game.primalCores -= PRECIO_SKILL_PRECIOS_CONSTRUCCION1[1];
                    _preciosConstruccion1 = true;
                    preciosConstruccion1.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    preciosConstruccion1.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "preciosConstruccion2":
                if (!_preciosConstruccion2)
                {
                    // After tiers one and two, a value of 1 becomes 1 / 1.38, about 0.7246.
                    Globals.MULT_PRECIOS_CONSTRUCCION /= 1.2f;
                    game.carbono -= PRECIO_SKILL_PRECIOS_CONSTRUCCION2[0];
                    game.primalCores -= PRECIO_SKILL_PRECIOS_CONSTRUCCION2[1];
                    _preciosConstruccion2 = true;
                    preciosConstruccion2.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    preciosConstruccion2.GetComponent<Image>().color = verde.normalColor;
                }
                break;
            case "preciosConstruccion3":
                if (!_preciosConstruccion3)
                {
                    // With all three tiers, a value of 1 becomes 1 / 1.725, about 0.5797.
                    Globals.MULT_PRECIOS_CONSTRUCCION /= 1.25f;
                    game.carbono -= PRECIO_SKILL_PRECIOS_CONSTRUCCION3[0];
                    game.primalCores -= PRECIO_SKILL_PRECIOS_CONSTRUCCION3[1];
                    _preciosConstruccion3 = true;
                    preciosConstruccion3.GetComponent<Image>().sprite = skill_button_comprado;
                    Globals.actualizarTextos();
                    game.escribirTextos();
                    Utils.addClick();
                    game.nivel.addXP(game.nivel.XP_BUY_SKILL);
                    game.snd.playSound("skill");
                    preciosConstruccion3.GetComponent<Image>().color = verde.normalColor;
                }
                break;
        }
    }

    /// <summary>
    /// True only when every one of the 27 flags is true; a single missing upgrade makes it false.
    /// It is static and reads only the static flags, so it works without any Skills instance.
    /// </summary>
    public static bool allGot()
    {
        return (_pointer1 && _pointer2 && _pointer3 && _pointer4 && _verichip && _verichipPro && _verichipGold && _carbon1
            && _carbon2 && _primal1 && _primal2 && _orchard1 && _orchard2 && _field1 && _field2 && _pModulo && _pRasca && _suerteViaje1
            && _suerteViaje2 && _suerteViaje3 && _tiempoViaje1 && _tiempoViaje2 && _tiempoViaje3 && _tiempoViaje4 && _preciosConstruccion1
            && _preciosConstruccion2 && _preciosConstruccion3);
    }

    /// <summary>
    /// Redraws all 27 buttons from the flags in two passes, sprites first and then tints. Owned
    /// upgrades get the bought sprite and green; the rest get the plain sprite and yellow. Unlike
    /// obtenerSkill, it also sets the not-owned look, so calling it after the flags change from
    /// outside brings every button back in line. setColors must run first, or both tints are the
    /// default zero color.
    /// </summary>
    public void colocarChecks()
    {
        // Sprite pass. Each block sets one button and depends on no other.
        if (_pointer1)
        {
            pointer1.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            pointer1.GetComponent<Image>().sprite = skill_button;

        if (_pointer2)
        {
            pointer2.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            pointer2.GetComponent<Image>().sprite = skill_button;

        if (_pointer3)
        {
            pointer3.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            pointer3.GetComponent<Image>().sprite = skill_button;

        if (_pointer4)
        {
            pointer4.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            pointer4.GetComponent<Image>().sprite = skill_button;

        if (_verichip)
        {
            verichip.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            verichip.GetComponent<Image>().sprite = skill_button;

        if (_verichipPro)
        {
            verichipPro.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            verichipPro.GetComponent<Image>().sprite = skill_button;

        if (_verichipGold)
        {
            verichipGold.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            verichipGold.GetComponent<Image>().sprite = skill_button;

        if (_carbon1)
        {
            carbon1.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            carbon1.GetComponent<Image>().sprite = skill_button;

        if (_carbon2)
        {
            carbon2.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            carbon2.GetComponent<Image>().sprite = skill_button;

        if (_primal1)
        {
            primal1.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            primal1.GetComponent<Image>().sprite = skill_button;

        if (_primal2)
        {
            primal2.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            primal2.GetComponent<Image>().sprite = skill_button;

        if (_orchard1)
        {
            orchard1.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            orchard1.GetComponent<Image>().sprite = skill_button;

        if (_orchard2)
        {
            orchard2.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            orchard2.GetComponent<Image>().sprite = skill_button;

        if (_field1)
        {
            field1.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            field1.GetComponent<Image>().sprite = skill_button;

        if (_field2)
        {
            field2.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            field2.GetComponent<Image>().sprite = skill_button;

        if (_pModulo)
        {
            pModulo.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            pModulo.GetComponent<Image>().sprite = skill_button;

        if (_pRasca)
        {
            pRascacielos.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            pRascacielos.GetComponent<Image>().sprite = skill_button;

        if (_suerteViaje1)
        {
            suerteViaje1.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            suerteViaje1.GetComponent<Image>().sprite = skill_button;

        if (_suerteViaje2)
        {
            suerteViaje2.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            suerteViaje2.GetComponent<Image>().sprite = skill_button;

        if (_suerteViaje3)
        {
            suerteViaje3.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            suerteViaje3.GetComponent<Image>().sprite = skill_button;

        if (_tiempoViaje1)
        {
            tiempoViaje1.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            tiempoViaje1.GetComponent<Image>().sprite = skill_button;

        if (_tiempoViaje2)
        {
            tiempoViaje2.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            tiempoViaje2.GetComponent<Image>().sprite = skill_button;

        if (_tiempoViaje3)
        {
            tiempoViaje3.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            tiempoViaje3.GetComponent<Image>().sprite = skill_button;

        if (_tiempoViaje4)
        {
            tiempoViaje4.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            tiempoViaje4.GetComponent<Image>().sprite = skill_button;

        if (_preciosConstruccion1)
        {
            preciosConstruccion1.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            preciosConstruccion1.GetComponent<Image>().sprite = skill_button;

        if (_preciosConstruccion2)
        {
            preciosConstruccion2.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            preciosConstruccion2.GetComponent<Image>().sprite = skill_button;

        if (_preciosConstruccion3)
        {
            preciosConstruccion3.GetComponent<Image>().sprite = skill_button_comprado;
        }
        else
            preciosConstruccion3.GetComponent<Image>().sprite = skill_button;

        // Tint pass. Image.color multiplies the sprite's colors, so green and yellow recolor the
        // same sprite art.
        if (_pointer1)
        {
            pointer1.GetComponent<Image>().color = verde.normalColor;
        }
        else
            pointer1.GetComponent<Image>().color = amarillo.normalColor;

        if (_pointer2)
        {
            pointer2.GetComponent<Image>().color = verde.normalColor;
        }
        else
            pointer2.GetComponent<Image>().color = amarillo.normalColor;

        if (_pointer3)
        {
            pointer3.GetComponent<Image>().color = verde.normalColor;
        }
        else
            pointer3.GetComponent<Image>().color = amarillo.normalColor;

        if (_pointer4)
        {
            pointer4.GetComponent<Image>().color = verde.normalColor;
        }
        else
            pointer4.GetComponent<Image>().color = amarillo.normalColor;

        if (_verichip)
        {
            verichip.GetComponent<Image>().color = verde.normalColor;
        }
        else
            verichip.GetComponent<Image>().color = amarillo.normalColor;

        if (_verichipPro)
        {
            verichipPro.GetComponent<Image>().color = verde.normalColor;
        }
        else
            verichipPro.GetComponent<Image>().color = amarillo.normalColor;

        if (_verichipGold)
        {
            verichipGold.GetComponent<Image>().color = verde.normalColor;
        }
        else
            verichipGold.GetComponent<Image>().color = amarillo.normalColor;

        if (_carbon1)
        {
            carbon1.GetComponent<Image>().color = verde.normalColor;
        }
        else
            carbon1.GetComponent<Image>().color = amarillo.normalColor;

        if (_carbon2)
        {
            carbon2.GetComponent<Image>().color = verde.normalColor;
        }
        else
            carbon2.GetComponent<Image>().color = amarillo.normalColor;

        if (_primal1)
        {
            primal1.GetComponent<Image>().color = verde.normalColor;
        }
        else
            primal1.GetComponent<Image>().color = amarillo.normalColor;

        if (_primal2)
        {
            primal2.GetComponent<Image>().color = verde.normalColor;
        }
        else
            primal2.GetComponent<Image>().color = amarillo.normalColor;

        if (_orchard1)
        {
            orchard1.GetComponent<Image>().color = verde.normalColor;
        }
        else
            orchard1.GetComponent<Image>().color = amarillo.normalColor;

        if (_orchard2)
        {
            orchard2.GetComponent<Image>().color = verde.normalColor;
        }
        else
            orchard2.GetComponent<Image>().color = amarillo.normalColor;

        if (_field1)
        {
            field1.GetComponent<Image>().color = verde.normalColor;
        }
        else
            field1.GetComponent<Image>().color = amarillo.normalColor;

        if (_field2)
        {
            field2.GetComponent<Image>().color = verde.normalColor;
        }
        else
            field2.GetComponent<Image>().color = amarillo.normalColor;

        if (_pModulo)
        {
            pModulo.GetComponent<Image>().color = verde.normalColor;
        }
        else
            pModulo.GetComponent<Image>().color = amarillo.normalColor;

        if (_pRasca)
        {
            pRascacielos.GetComponent<Image>().color = verde.normalColor;
        }
        else
            pRascacielos.GetComponent<Image>().color = amarillo.normalColor;

        if (_suerteViaje1)
        {
            suerteViaje1.GetComponent<Image>().color = verde.normalColor;
        }
        else
            suerteViaje1.GetComponent<Image>().color = amarillo.normalColor;

        if (_suerteViaje2)
        {
            suerteViaje2.GetComponent<Image>().color = verde.normalColor;
        }
        else
            suerteViaje2.GetComponent<Image>().color = amarillo.normalColor;

        if (_suerteViaje3)
        {
            suerteViaje3.GetComponent<Image>().color = verde.normalColor;
        }
        else
            suerteViaje3.GetComponent<Image>().color = amarillo.normalColor;

        if (_tiempoViaje1)
        {
            tiempoViaje1.GetComponent<Image>().color = verde.normalColor;
        }
        else
            tiempoViaje1.GetComponent<Image>().color = amarillo.normalColor;

        if (_tiempoViaje2)
        {
            tiempoViaje2.GetComponent<Image>().color = verde.normalColor;
        }
        else
            tiempoViaje2.GetComponent<Image>().color = amarillo.normalColor;

        if (_tiempoViaje3)
        {
            tiempoViaje3.GetComponent<Image>().color = verde.normalColor;
        }
        else
            tiempoViaje3.GetComponent<Image>().color = amarillo.normalColor;

        if (_tiempoViaje4)
        {
            tiempoViaje4.GetComponent<Image>().color = verde.normalColor;
        }
        else
            tiempoViaje4.GetComponent<Image>().color = amarillo.normalColor;

        if (_preciosConstruccion1)
        {
            preciosConstruccion1.GetComponent<Image>().color = verde.normalColor;
        }
        else
            preciosConstruccion1.GetComponent<Image>().color = amarillo.normalColor;

        if (_preciosConstruccion2)
        {
            preciosConstruccion2.GetComponent<Image>().color = verde.normalColor;
        }
        else
            preciosConstruccion2.GetComponent<Image>().color = amarillo.normalColor;

        if (_preciosConstruccion3)
        {
            preciosConstruccion3.GetComponent<Image>().color = verde.normalColor;
        }
        else
            preciosConstruccion3.GetComponent<Image>().color = amarillo.normalColor;
    }
}
