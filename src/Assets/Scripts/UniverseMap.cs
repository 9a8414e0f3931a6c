/*
 * Drives the planet map: hovering a planet selects it, shows its defence stats and conquered
 * state, and enables the attack button only for an unconquered planet other than the player's own.
 * atacar copies the selected Planeta's stats into the War component on the same GameObject, swaps
 * the map panels for the battle panel and starts the battle. The selection lives in
 * cod_planeta_actual and planetaActual and survives planetaMouseExit, so an attack acts on the
 * last hovered planet. The player's own fleet figures come from IdleUniverse.
 */
using UnityEngine;
using UnityEngine.UI;

public class UniverseMap : MonoBehaviour
{
    public IdleUniverse game;
    public Text nombrePlaneta;
    public GameObject panelBatalla;
    public GameObject panelInfoPlaneta;
    public Button btnAtacar;
    public GameObject planetas;
    public GameObject warHelp;
    public Toggle toggleConquered;

    public GameObject albertreen;
    public GameObject riux;
    public GameObject krongh;
    public GameObject xiurg;
    public GameObject xtarion;

    /// <summary>
    /// Code of the last hovered planet; "me" stands for the player's own world, which cannot be
    /// attacked.
    /// </summary>
    private string cod_planeta_actual;

    private string ME_NOMBRE = "You";
    private string albertreen_NOMBRE = "Albertreen";
    private string riux_NOMBRE = "Riux";
    private string krongh_NOMBRE = "Krongh";
    private string xiurg_NOMBRE = "Xiurg";
    private string xtarion_NOMBRE = "Xtarion";

    /// <summary>
    /// Planeta component of the selection, or null while the player's own world is selected.
    /// </summary>
    private Planeta planetaActual;

    /// <summary>
    /// Toggle tints for conquered (green) and not conquered (red), built in setColors.
    /// </summary>
    private ColorBlock verde;
    private ColorBlock rojo;

    public Text battleships;
    public Text motherships;
    public Text tanks;
    public Text soldiers;

    public Text txtAtmosfera;
    public Text txtEscudo;
    public Text txtTorres;
    public Text txtNaves;
    public Text txtArmy;

    // Use this for initialization

    void Start()
    {
        game = IdleUniverse.idleUniverse;
        // The colour blocks must exist before planetaMouseHover assigns one to the toggle.
        setColors();
        // The map opens with the player's own world selected, so the attack button starts
        // disabled.
        planetaMouseHover("me");
        escribirDatosPlanetaPropio();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The two blocks differ only in disabledColor; colorMultiplier is set to 1 because a new
    /// ColorBlock starts zero-filled, and fadeDuration stays 0.
    /// </summary>
    private void setColors()
    {
        verde = new ColorBlock();
        verde.disabledColor = Color.green;

        rojo = new ColorBlock();
        rojo.disabledColor = Color.red;


        verde.colorMultiplier = 1;
        rojo.colorMultiplier = 1;

        verde.pressedColor = UnityEngine.Color.white;
        verde.normalColor = UnityEngine.Color.white;
        verde.highlightedColor = UnityEngine.Color.white;

        rojo.pressedColor = UnityEngine.Color.white;
        rojo.normalColor = UnityEngine.Color.white;
        rojo.highlightedColor = UnityEngine.Color.white;
    }

    public void atacar()
    {

        // The player's world has no Planeta to fight, so the attack is skipped.
        if (cod_planeta_actual != "me")
        {

            // War must be attached to this same GameObject.
            War war = GetComponent<War>();


            war.nombrePlaneta = nombrePlaneta.text;
            war.cod_planeta_actual = cod_planeta_actual;
            war.planetaActual = planetaActual;
            war.atmosfera = planetaActual.atmosfera;
            war.escudo = planetaActual.escudo;
            // The current and Total values start equal, and War receives both.
            war.atmosferaTotal = planetaActual.atmosfera;
            war.escudoTotal = planetaActual.escudo;
            war.naves = planetaActual.spaceships;
            war.attackNaves = planetaActual.puntosAtaqueNaves;
            war.armorNaves = planetaActual.puntosDefensaNaves;
            war.torres = planetaActual.torresDefensa;
            war.attackTorres = planetaActual.puntosAtaqueTorres;
            war.armorTorres = planetaActual.puntosDefensaTorres;
            war.army = planetaActual.army;
            war.attackArmy = planetaActual.puntosAtaqueArmy;
            war.armorArmy = planetaActual.puntosDefensaArmy;
            // The panels are switched before the battle starts.
            panelBatalla.SetActive(true);
            panelInfoPlaneta.SetActive(false);
            planetas.SetActive(false);


            war.comenzarBatalla();


        }


    }

    public void planetaMouseHover(string cod_planeta)
    {


        // This selection stays in place until the next hover, including after the mouse leaves.
        cod_planeta_actual = cod_planeta;

        if (cod_planeta_actual == "me")
        {
            btnAtacar.interactable = false;
        }
        else
        {
            btnAtacar.interactable = true;
        }


        // Codes are matched exactly and by case: "albertreen" is lower-case and the others are
        // capitalised. An unknown code leaves the earlier planetaActual in place.
        switch (cod_planeta)
        {
            case "me":
                planetaActual = null;
                nombrePlaneta.text = ME_NOMBRE;
                txtAtmosfera.text = "Not applied.";
                txtEscudo.text = "Not applied.";
                txtTorres.text = "Not applied.";
                txtTorres.text = "Not applied.";
                txtNaves.text = "Not applied.";
                txtArmy.text = "Not applied.";
                break;

            case "albertreen":
                planetaActual = albertreen.GetComponent<Planeta>();
                nombrePlaneta.text = albertreen_NOMBRE;
                break;

            case "Riux":
                planetaActual = riux.GetComponent<Planeta>();
                nombrePlaneta.text = riux_NOMBRE;
                break;
            case "Krongh":
                planetaActual = krongh.GetComponent<Planeta>();
                nombrePlaneta.text = krongh_NOMBRE;
                break;
            case "Xiurg":
                planetaActual = xiurg.GetComponent<Planeta>();
                nombrePlaneta.text = xiurg_NOMBRE;
                break;
            case "Xtarion":
                planetaActual = xtarion.GetComponent<Planeta>();
                nombrePlaneta.text = xtarion_NOMBRE;
                break;

        }

        if (planetaActual != null)
        {
            // "#,0" adds group separators and still prints 0 for zero, for example 12500 as
            // 12,500.
            txtAtmosfera.text = planetaActual.atmosfera.ToString("#,0") + " Points.";
            txtEscudo.text = planetaActual.escudo.ToString("#,0") + " Points.";
            txtTorres.text = planetaActual.torresDefensa.ToString("#,0") + " Towers | " + planetaActual.puntosDefensaTorres + " Armor Points each.";
            txtNaves.text = planetaActual.spaceships.ToString("#,0") + " Spaceships | " + planetaActual.puntosDefensaNaves + " Armor Points each.";
            txtArmy.text = planetaActual.army.ToString("#,0") + " Army | " + planetaActual.puntosDefensaArmy + " Armor Points each.";

            toggleConquered.isOn = planetaActual.conquered;
            if (toggleConquered.isOn == true)
            {
                toggleConquered.colors = verde;
            }
            else
            {
                toggleConquered.colors = rojo;
            }
        }

        // Overrides the earlier setting: a conquered planet cannot be attacked again.
        if (cod_planeta_actual != "me" && planetaActual.conquered == true)
        {
            btnAtacar.interactable = false;
        }
        else if (cod_planeta_actual == "me")
        {
            btnAtacar.interactable = false;
        }



    }

    /// <summary>
    /// Writes the player's fleet counts and armour per unit from IdleUniverse; call it again to
    /// refresh after they change.
    /// </summary>
    public void escribirDatosPlanetaPropio()
    {


        battleships.text = Utils.representarNumero(game.battleships) + " | " + Utils.representarNumero(game.battleshipArmor) + " Armor Points each.";
        motherships.text = Utils.representarNumero(game.motherships) + " | " + Utils.representarNumero(game.mothershipArmor) + " Armor Points each.";
        tanks.text = Utils.representarNumero(game.tanks) + " | " + Utils.representarNumero(game.tankArmor) + " Armor Points each.";
        soldiers.text = Utils.representarNumero(game.soldiers) + " | " + Utils.representarNumero(game.soldierArmor) + " Armor Points each.";


    }

    public void panelWarHelp()
    {
        warHelp.SetActive(true);
        planetas.SetActive(false);

    }

    /// <summary>
    /// Only the label is cleared; the selection stays, so the attack button still targets the last
    /// hovered planet.
    /// </summary>
    public void planetaMouseExit()
    {

        nombrePlaneta.text = "";

    }

    /// <summary>
    /// Shows the main UI canvas again; the map itself is not hidden here.
    /// </summary>
    public void goBack()
    {
        game.canvasUI.GetComponent<Canvas>().enabled = true;

    }
}
