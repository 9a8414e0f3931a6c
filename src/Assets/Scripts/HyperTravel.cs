/*
 * Runs a prestige-style reset screen where the player toggles six bonuses on and off, and each
 * toggle pays or refunds Terra-Score at the bonus's current price. The purchase flags are only
 * provisional until the player confirms through a spawned confirm window. On confirmation,
 * eventoAceptarHyper snapshots the bonus prices and the global multipliers, calls game.reset(),
 * and writes the snapshot back. It then applies each bought bonus, with floors, and raises that
 * bonus's price for the next run. The prices are static, so they outlive this component and only
 * resetValues restores their starting figures.
 */
using UnityEngine;
using UnityEngine.UI;
public class HyperTravel : MonoBehaviour {
    private IdleUniverse game;
    public GameObject panel;
    public GameObject wormhole;
    /// <summary>
    /// Current price in Terra-Score of each bonus, indexed 0 to 5 in the same order as
    /// DESCRIPCIONES, the bonusN images and the puedeComprarse cases. Being static, the prices are
    /// shared by every instance, and eventoAceptarHyper multiplies them by 3.5 after each use.
    /// </summary>
    public static float PRECIO_BONUS0 = 300000;
    public static float PRECIO_BONUS1 = 250000;
    public static float PRECIO_BONUS2 = 200000;
    public static float PRECIO_BONUS3 = 120000;
    public static float PRECIO_BONUS4 = 120000;
    public static float PRECIO_BONUS5 = 450000;
    /// <summary>
    /// Purchase flags for the pending reset. Their Terra-Score has already been deducted, so
    /// clearing one without refunding loses that score; eventoAceptarHyper consumes and clears all
    /// six.
    /// </summary>
    public bool productionComprado;    
    public bool XPcomprado;
    public bool buildingCostComprado;
    public bool armyCostComprado;
    public bool hyperAndSpaceComprado;
    public bool indicesComprado;
    public Image bonus0;
    public Image bonus1;
    public Image bonus2;
    public Image bonus3;
    public Image bonus4;
    public Image bonus5;
    public Text txtBonusCost;
    public Text txtDescBonus;
    public Text txtTS;
    public GameObject ventanaAlerta;
    public GameObject ventanaConfirm;
    public GameObject panelMain;
    /// <summary>
    /// The live confirm window instance; the null check in confirmarHyperTravel relies on it
    /// becoming null again once destroyed.
    /// </summary>
    GameObject confirmWindow;
    private Color colorNoComprado;
    private Color colorComprado;
    private Color blanco;
    private Color verde;
    private static string TEXTO_CONFIRM = "Are you sure?\nThis will reset the game and add your bought bonuses.";
    /// <summary>
    /// Filled in Start, so mouseOver called before Start finds it null.
    /// </summary>
    private static string[] DESCRIPCIONES;


    // Use this for initialization
    void Start () {
        game = IdleUniverse.idleUniverse;
        
        blanco = Color.white;
        verde = Color.green;
        // Bought bonuses are tinted green and unbought ones white.
        colorNoComprado = blanco;
        colorComprado = verde;

        DESCRIPCIONES = new string[6];
        DESCRIPCIONES[0] = "+5% Production(Carbon, Primal Cores and Food)";
        DESCRIPCIONES[1] = "+2% XP Gained.";
        DESCRIPCIONES[2] = "-2% building costs.";
        DESCRIPCIONES[3] = "-2% Army costs.";
        DESCRIPCIONES[4] = "-2% Hyper-Travel and Space Trip costs.";
        DESCRIPCIONES[5] = "-0.01 to all the costs multipliers.";
    }
	
    public static void resetValues()
    {
        // Restores the starting prices that eventoAceptarHyper's 3.5x growth has raised.
        PRECIO_BONUS0 = 300000;
        PRECIO_BONUS1 = 250000;
        PRECIO_BONUS2 = 200000;
        PRECIO_BONUS3 = 120000;
        PRECIO_BONUS4 = 120000;
        PRECIO_BONUS5 = 450000;
    }

    // Update is called once per frame
    void Update () {
        // Rewritten every frame, so the differently formatted text that comprarBonus sets at its
        // end only shows until the next frame.
        txtTS.text = "Terra-Score left: " + Utils.representarNumero(game.terraScore);
    }

    /// <summary>
    /// Shows price and description for bonus i; i must be 0 to 5 or the DESCRIPCIONES lookup
    /// throws, after the cost line has already been set to just "Cost: ".
    /// </summary>
    public void mouseOver(int i)
    {
        this.txtBonusCost.text = "Cost: ";
        switch (i)
        {
            case 0: this.txtBonusCost.text += Utils.representarNumero(HyperTravel.PRECIO_BONUS0) + " TS."; break;
            case 1: this.txtBonusCost.text += Utils.representarNumero(HyperTravel.PRECIO_BONUS1) + " TS."; break;
            case 2: this.txtBonusCost.text += Utils.representarNumero(HyperTravel.PRECIO_BONUS2) + " TS."; break;
            case 3: this.txtBonusCost.text += Utils.representarNumero(HyperTravel.PRECIO_BONUS3) + " TS."; break;
            case 4: this.txtBonusCost.text += Utils.representarNumero(HyperTravel.PRECIO_BONUS4) + " TS."; break;
            case 5: this.txtBonusCost.text += Utils.representarNumero(HyperTravel.PRECIO_BONUS5) + " TS."; break;
        }
        this.txtDescBonus.text = HyperTravel.DESCRIPCIONES[i];
    }
    public void confirmarHyperTravel()
    {
        // Stops a second window from being spawned while one is open. After Destroy, Unity's
        // overloaded == reports the field as null, so a new window can open again.
        if (this.confirmWindow == null)
        {
            // The instance is placed under panelMain at the template's local position, then the
            // position is reapplied as an anchored position so it lands in the same spot under the
            // new parent.
            confirmWindow = Instantiate(this.ventanaConfirm, ventanaConfirm.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            confirmWindow.transform.SetParent(this.panelMain.transform, false);
            confirmWindow.GetComponent<RectTransform>().anchoredPosition = ventanaConfirm.GetComponent<RectTransform>().localPosition;
            confirmWindow.GetComponent<VentanaConfirm>().texto.text = TEXTO_CONFIRM;
            confirmWindow.SetActive(true);
            // Yes goes through the full path with directo true; the resource check, window
            // teardown, animation and message only run when directo is true.
            confirmWindow.GetComponent<VentanaConfirm>().btnYes.GetComponent<Button>().onClick.AddListener(() => { this.eventoAceptarHyper(true); });
            confirmWindow.GetComponent<VentanaConfirm>().btnNo.GetComponent<Button>().onClick.AddListener(() => { this.eventoCancelarHyper(); });
            game.snd.playSound("warn");            
        }
    }

    public void eventoAceptarHyper(bool directo)
    {
        // && binds tighter than ||, so this reads (enough carbon and enough primal cores) or not
        // directo: an indirect call skips the resource check entirely.
        if (game.carbono >= Globals.PRECIO_HYPERTRAVEL_0 && game.primalCores >= Globals.PRECIO_HYPERTRAVEL_1 || !directo)
        {
            //Los valores de existentes del HyperTravel.
            float PRECIO_BONUS0 = HyperTravel.PRECIO_BONUS0;
            float PRECIO_BONUS1 = HyperTravel.PRECIO_BONUS1;
            float PRECIO_BONUS2 = HyperTravel.PRECIO_BONUS2;
            float PRECIO_BONUS3 = HyperTravel.PRECIO_BONUS3;
            float PRECIO_BONUS4 = HyperTravel.PRECIO_BONUS4;
            float PRECIO_BONUS5 = HyperTravel.PRECIO_BONUS5;
            float MULT_XP = Globals.MULT_XP;
            //Los valores para NO resetear             
            if (Skills._preciosConstruccion1)
            {
                Globals.MULT_PRECIOS_CONSTRUCCION *= (1.15f);
            }
            if (Skills._preciosConstruccion2)
            {
                Globals.MULT_PRECIOS_CONSTRUCCION *= (1.20f);
            }
            if (Skills._preciosConstruccion3)
            {
                Globals.MULT_PRECIOS_CONSTRUCCION *= (1.25f);
            }
            if (Skills._verichip)
            {
                // With all three verichip skills, production is divided by 2 × 3 × 5 = 30.
                Globals.MULT_GENERAL_PRODUCCION /= 2;
            }
            if (Skills._verichipPro)
            {
                Globals.MULT_GENERAL_PRODUCCION /= 3;
            }
            if (Skills._verichipGold)
            {
                Globals.MULT_GENERAL_PRODUCCION /= 5;
            }
            float MULT_GENERAL_PRODUCCION = Globals.MULT_GENERAL_PRODUCCION;
            float MULT_PRECIOS_CONSTRUCCION = Globals.MULT_PRECIOS_CONSTRUCCION;
            float MULT_ARMY_COSTS = Globals.MULT_ARMY_COSTS;
            float MULT_COSTE_HYPER_TRAVEL = Globals.MULT_COSTE_HYPER_TRAVEL;
            float MULT_MODULO = Globals.MULT_MODULO;
            float MULT_RASCACIELOS = Globals.MULT_RASCACIELOS;
            float MULT_RECOLECTOR_CARBONO = Globals.MULT_RECOLECTOR_CARBONO;
            float MULT_RECOLECTOR_PRIMAL = Globals.MULT_RECOLECTOR_PRIMAL;
            float MULT_RECOLECTOR_OXIGENO = Globals.MULT_RECOLECTOR_OXIGENO;
            float MULT_HUERTA = Globals.MULT_HUERTA;
            float MULT_FIELD = Globals.MULT_FIELD;
            float MULT_HANGAR = Globals.MULT_HANGAR;
            
            // Everything after this restores the saved values over whatever the reset set, then
            // layers the newly bought bonuses on top.
            game.reset(); //El reset resetea los costes generales de priceIdle, reseteamos cada variable después del reset.
            HyperTravel.PRECIO_BONUS0 = PRECIO_BONUS0;
            HyperTravel.PRECIO_BONUS1 = PRECIO_BONUS1;
            HyperTravel.PRECIO_BONUS2 = PRECIO_BONUS2;
            HyperTravel.PRECIO_BONUS3 = PRECIO_BONUS3;
            HyperTravel.PRECIO_BONUS4 = PRECIO_BONUS4;
            HyperTravel.PRECIO_BONUS5 = PRECIO_BONUS5;
            Globals.MULT_XP = MULT_XP;
            Globals.MULT_GENERAL_PRODUCCION = MULT_GENERAL_PRODUCCION;
            
            Globals.MULT_PRECIOS_CONSTRUCCION = MULT_PRECIOS_CONSTRUCCION;
            Globals.MULT_ARMY_COSTS = MULT_ARMY_COSTS;
            Globals.MULT_COSTE_HYPER_TRAVEL = MULT_COSTE_HYPER_TRAVEL;
            Globals.MULT_MODULO = MULT_MODULO;
            Globals.MULT_RASCACIELOS = MULT_RASCACIELOS;
            Globals.MULT_RECOLECTOR_CARBONO = MULT_RECOLECTOR_CARBONO;
            Globals.MULT_RECOLECTOR_PRIMAL = MULT_RECOLECTOR_PRIMAL;
            Globals.MULT_RECOLECTOR_OXIGENO = MULT_RECOLECTOR_OXIGENO;
            Globals.MULT_HUERTA = MULT_HUERTA;
            Globals.MULT_FIELD = MULT_FIELD;
            Globals.MULT_HANGAR = MULT_HANGAR;


            // Each bonus is applied once per reset and its price grows 3.5x; for example, bonus 0
            // goes from 300000 to 1050000 and then to 3675000.
            if (this.XPcomprado) { Globals.MULT_XP += 0.02f; HyperTravel.PRECIO_BONUS1 *= 3.5f; }
            if (this.productionComprado) { Globals.MULT_GENERAL_PRODUCCION += 0.05f; HyperTravel.PRECIO_BONUS0 *= 3.5f; }
            // The floor check runs before subtracting, so a multiplier of 0.04 drops to 0.02 and
            // then stops changing. While the floor blocks the reduction the price also stays the
            // same, but the Terra-Score spent on the flag is not returned.
            if (this.buildingCostComprado && Globals.MULT_PRECIOS_CONSTRUCCION > 0.025) { Globals.MULT_PRECIOS_CONSTRUCCION -= 0.02f; HyperTravel.PRECIO_BONUS2 *= 3.5f; }
            if (this.armyCostComprado && Globals.MULT_ARMY_COSTS > 0.03) { Globals.MULT_ARMY_COSTS -= 0.02f; HyperTravel.PRECIO_BONUS3 *= 3.5f; }
            if (this.hyperAndSpaceComprado)
            {
                // Only the hyper-travel reduction raises the bonus 4 price; the space-trip
                // reduction checks its own floor on its own.
                if (Globals.MULT_COSTE_HYPER_TRAVEL > 0.03) { Globals.MULT_COSTE_HYPER_TRAVEL -= 0.02f; HyperTravel.PRECIO_BONUS4 *= 3.5f; }
                if (Globals.MULT_COSTE_SPACETRIP > 0.03) { Globals.MULT_COSTE_SPACETRIP -= 0.02f; }
            }
            if (this.indicesComprado) {
                // Each cost multiplier drops by 0.01 only while it is above 1.012, so 1.02 becomes
                // 1.01 and then stays there. The bonus 5 price grows whether or not any multiplier
                // moved.
                if (Globals.MULT_MODULO > 1.012f) { Globals.MULT_MODULO -= 0.01f; }
                if (Globals.MULT_RASCACIELOS > 1.012f) { Globals.MULT_RASCACIELOS -= 0.01f; }
                if (Globals.MULT_RECOLECTOR_CARBONO > 1.012f) { Globals.MULT_RECOLECTOR_CARBONO -= 0.01f; }
                if (Globals.MULT_RECOLECTOR_PRIMAL > 1.012f) { Globals.MULT_RECOLECTOR_PRIMAL -= 0.01f; }
                if (Globals.MULT_RECOLECTOR_OXIGENO > 1.012f) { Globals.MULT_RECOLECTOR_OXIGENO -= 0.01f; }
                if (Globals.MULT_FIELD > 1.012f) { Globals.MULT_FIELD -= 0.01f; }
                if (Globals.MULT_HUERTA > 1.012f) { Globals.MULT_HUERTA -= 0.01f; }
                if (Globals.MULT_HANGAR > 1.012f) { Globals.MULT_HANGAR -= 0.01f; }
                HyperTravel.PRECIO_BONUS5 *= 3.5f;
            }
            
            // Refreshes the shared UI texts after the multipliers have changed.
            Globals.actualizarTextos();
            if (directo)
            {
                // Closes the confirm window only on success; on the insufficient-resources branch
                // it stays open underneath the warning.
                Destroy(this.confirmWindow.gameObject);
            }

            //Animación de entrada a wormhole.
            if (directo) { this.wormholeEnter(); }
            if (directo) { game.snd.playSound("hyper"); }

            // Captured before the flags are cleared below, so the hyper-travel event records what
            // was bought this run.
            bool[] comprados = { this.productionComprado,
                this.XPcomprado,
                this.buildingCostComprado,
                this.armyCostComprado,
                this.hyperAndSpaceComprado,
                this.indicesComprado};
                

            if (directo) { game.msgSystem.crearEventoHyperTravel(1, comprados); }

            // The flags are cleared on both direct and indirect calls, but the button colours are
            // reset only for direct calls.
            this.productionComprado = false;
            this.XPcomprado = false;
            this.buildingCostComprado = false;
            this.armyCostComprado = false;
            this.hyperAndSpaceComprado = false;
            this.indicesComprado = false;
            if (directo)
            {
                this.bonus0.color = colorNoComprado;
                this.bonus1.color = colorNoComprado;
                this.bonus2.color = colorNoComprado;
                this.bonus3.color = colorNoComprado;
                this.bonus4.color = colorNoComprado;
                this.bonus5.color = colorNoComprado;
            }

        }
        else
        {
            // The warning is parented to panel rather than panelMain, and nothing here keeps a
            // reference to it.
            GameObject warning = Instantiate(this.ventanaAlerta, ventanaAlerta.GetComponent<RectTransform>().localPosition,
            Quaternion.identity) as GameObject;
            warning.transform.SetParent(this.panel.transform, false);
            warning.GetComponent<Warning>().texto.text = Warning.WARNING_RESOURCES_HYPERTRAVEL;
        }
    }
    
    public void eventoCancelarHyper()
    {
        Destroy(this.confirmWindow.gameObject);
    }

    private void wormholeEnter()
    {
        Animator animator = this.wormhole.GetComponent<Animator>();
        this.wormhole.SetActive(true);
        animator.SetBool("enterWormhole", true);
        // Invoke looks up the method by name, so renaming wormholeExit would silently stop the
        // animation from ending; 3.5 is in seconds.
        Invoke("wormholeExit", 3.5f);
    }
    private void wormholeExit()
    {
        Animator animator = wormhole.GetComponent<Animator>();
        animator.SetBool("enterWormhole", false);
        this.wormhole.SetActive(false);
    }

    /// <summary>
    /// Toggles one bonus by its key. Buying deducts the truncated current price if it is
    /// affordable, and selling refunds the truncated current price. A refund is correct because
    /// prices change only in eventoAceptarHyper, after the flags have been cleared. An unknown key
    /// changes nothing except the Terra-Score text.
    /// </summary>
    public void comprarBonus(string bonus)
    {
        switch(bonus)
        {
            case "production":
                if (!this.productionComprado)
                {
                    if (this.puedeComprarse(0))
                    {
                        // The cast truncates any fraction; the base prices and their 3.5x
                        // products, such as 1050000, are whole numbers.
                        game.terraScore -= (int)PRECIO_BONUS0;
                        this.productionComprado = true;
                        // "pim" marks a successful buy and "deny" marks an unaffordable one; a
                        // refund plays no sound.
                        game.snd.playSound("pim");
                        
                    }
                    else { game.snd.playSound("deny"); }
                }
                else { game.terraScore += (int)PRECIO_BONUS0; this.productionComprado = false;
                }
                // The colour is set from the final flag on every path, including the denied buy,
                // so it stays in step with the state.
                if (this.productionComprado) { this.bonus0.color = colorComprado; } else { this.bonus0.color = colorNoComprado; }                
            break;

            case "xp":
                if (!this.XPcomprado)
                {
                    if (this.puedeComprarse(1))
                    {
                        game.terraScore -= (int)PRECIO_BONUS1;
                        this.XPcomprado = true;
                        game.snd.playSound("pim");
                    }
                    else { game.snd.playSound("deny"); }
                }
                else { game.terraScore += (int)PRECIO_BONUS1; this.XPcomprado = false;
                }
                if (this.XPcomprado) { this.bonus1.color = colorComprado; } else { this.bonus1.color = colorNoComprado; }
            break;

            case "building":
                if (!this.buildingCostComprado)
                {
                    if (this.puedeComprarse(2))
                    {
                        game.terraScore -= (int)PRECIO_BONUS2;
                        this.buildingCostComprado = true;
                        game.snd.playSound("pim");
                    }
                    else { game.snd.playSound("deny"); }
                }
                else { game.terraScore += (int)PRECIO_BONUS2; this.buildingCostComprado = false;
                }
                if (this.buildingCostComprado) { this.bonus2.color = colorComprado; } else { this.bonus2.color = colorNoComprado; }
            break;
            
            case "army":
                if (!this.armyCostComprado)
                {
                    if (this.puedeComprarse(3))
                    {
                        game.terraScore -= (int)PRECIO_BONUS3;
                        this.armyCostComprado = true;
                        game.snd.playSound("pim");
                    }
                    else { game.snd.playSound("deny"); }
                }
                else { game.terraScore += (int)PRECIO_BONUS3; this.armyCostComprado = false;
                }
                if (this.armyCostComprado) { this.bonus3.color = colorComprado; } else { this.bonus3.color = colorNoComprado; }
            break;
            
            case "hyper":
                if (!this.hyperAndSpaceComprado)
                {
                    if (this.puedeComprarse(4))
                    {
                        game.terraScore -= (int)PRECIO_BONUS4;
                        this.hyperAndSpaceComprado = true;
                        game.snd.playSound("pim");
                    }
                    else { game.snd.playSound("deny"); }
                }
                else { game.terraScore += (int)PRECIO_BONUS4; this.hyperAndSpaceComprado = false;
                }
                if (this.hyperAndSpaceComprado) { this.bonus4.color = colorComprado; } else { this.bonus4.color = colorNoComprado; }
            break;

            case "indices":
                if (!this.indicesComprado)
                {
                    if (this.puedeComprarse(5))
                    {
                        game.terraScore -= (int)PRECIO_BONUS5;
                        this.indicesComprado = true;
                        game.snd.playSound("pim");
                    }
                    else { game.snd.playSound("deny"); }
                }
                else { game.terraScore += (int)PRECIO_BONUS5; this.indicesComprado = false;
                }
                if (this.indicesComprado) { this.bonus5.color = colorComprado; } else { this.bonus5.color = colorNoComprado; }
                break;         
        }

        // The "#,#" format shows zero as an empty string, and Update replaces this text on the
        // next frame anyway.
        this.txtTS.text = "Terra-Score left: " + game.terraScore.ToString("#,#");
    }
    public void actualizarTextos()
    {
    }
    /// <summary>
    /// Index b follows the PRECIO_BONUS numbering; any other value reports the bonus as
    /// unaffordable. The comparison is against the untruncated float price, while the purchase
    /// subtracts the truncated one.
    /// </summary>
    private bool puedeComprarse(int b)
    {
        switch (b)
        {
            case 0:
            return game.terraScore >= PRECIO_BONUS0; 
            case 1:
            return game.terraScore >= PRECIO_BONUS1;
            case 2:
            return game.terraScore >= PRECIO_BONUS2;
            case 3:
            return game.terraScore >= PRECIO_BONUS3;
            case 4:
            return game.terraScore >= PRECIO_BONUS4;
            case 5:
            return game.terraScore >= PRECIO_BONUS5;
            default: return false;

        }
    }
}
