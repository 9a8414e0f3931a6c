/*
 * Runs an automatic, turn-based planet invasion between the player's fleet, taken from
 * IdleUniverse, and the planet defenders set on this component. comenzarBatalla builds the unit
 * groups and then starts the desarrollarBatalla coroutine. The coroutine steps through four
 * phases: atmosphere, shield, enemy ships and ground. At each step it calls dealDamage, runs the
 * mothership and defeat checks, and refreshes the labels with escribirDatos. The flags jugando,
 * ganado and juegoParado link the coroutine to Update: once jugando is cleared, Update calls
 * parar, which stops the coroutine, shows the result and marks the planet conquered on a win.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class War : MonoBehaviour {

    /// <summary>
    /// Set from IdleUniverse.idleUniverse in Start; it supplies the player's unit counts and
    /// per-unit stats.
    /// </summary>
    public IdleUniverse game;

    public GameObject ventanaWarOver;
    public GameObject panelBattle;
    public GameObject panelInfoPlanet;
    public Text textoWinLose;
    /// <summary>
    /// Seconds waited between battle steps. The value is read at each yield, so speedUp takes
    /// effect from the next step.
    /// </summary>
    public float intervalo;
    /// <summary>
    /// Number of atmosphere steps. A fractional value rounds up, e.g. 2.5 runs steps at 2.5, 1.5
    /// and 0.5.
    /// </summary>
    public float tiempoFase1;
    /// <summary>
    /// True while the enemy acts, false while the player acts.
    /// </summary>
    public bool turno;
    /// <summary>
    /// Cleared when either side runs out of units or the last phase ends; together with juegoParado
    /// it tells Update to call parar.
    /// </summary>
    public bool jugando;
    public bool ganado;
    public bool juegoParado;
    public string nombrePlaneta;
    public string cod_planeta_actual;
    public Planeta planetaActual;
    /// <summary>
    /// Damage that each atmosphere step deals to battleships and to motherships. Nothing lowers it,
    /// which is why its label is fixed.
    /// </summary>
    public float atmosfera;
    /// <summary>
    /// Current shield. Phase 2 lasts until it reaches 0, and its current value is also the damage
    /// of a shield pulse.
    /// </summary>
    public float escudo;
    public float atmosferaTotal;
    public float escudoTotal;
    /// <summary>
    /// Enemy unit counts and per-unit attack and armor; inicializarGrupos multiplies each count by
    /// its stats.
    /// </summary>
    public float naves;
    public float attackNaves;
    public float armorNaves;
    public float torres;
    public float attackTorres;
    public float armorTorres;
    public float army;
    public float attackArmy;
    public float armorArmy;

    public Text txtPointsBattleship;
    public Text txtPointsMothership;
    public Text txtPointsTanks;
    public Text txtPointsSoldiers;
    public Text txtAtmosfera;
    public Text txtEscudo;
    public Text txtNaves;
    public Text txtTorres;
    public Text txtArmy;
    public Text txtNombrePlaneta;
    public Text txtTurn;
    public Text txtState;
    public Text txtFase;
    public Text txtDamage;
    public Text txtLanded;
    public Button btnSpeedUp;
    public Text txtSpeedUp;

    public GameObject planetas;

    /// <summary>
    /// Indices: 0 battleships, 1 motherships, 2 tanks, 3 soldiers. Rebuilt by inicializarGrupos for
    /// each battle.
    /// </summary>
    private GrupoUnidades[] gruposMe;
    /// <summary>
    /// Indices: 0 spaceships, 1 defense towers, 2 army.
    /// </summary>
    private GrupoUnidades[] gruposEnemy;

        
    /// <summary>
    /// One unit type treated as a pool. Armor and attack are totals for the whole group, and n is
    /// derived from the share of armor left, so it can be fractional.
    /// </summary>
    private class GrupoUnidades{
        public float n;
        public float nMax;
        public float attack;
        public float armor;
        public float attackMax;
        public float armorMax;

        public GrupoUnidades(float n, float nm, float at, float ar, float atm, float arm){
            this.n = n;
            this.nMax = nm;
            this.attack = at;
            this.armor = ar;
            this.attackMax = atm;
            this.armorMax = arm;
        }
    }

    // Use this for initialization
    void Start () {
        game = IdleUniverse.idleUniverse;
    }
    
    // Update is called once per frame
    void Update () {

        // Runs parar once per finished battle: parar sets juegoParado, and desarrollarBatalla
        // clears it again when the next battle starts.
        if (!jugando && !juegoParado)
        {
            parar();
        }
    }

    public void comenzarBatalla()
    {

        // The groups must exist before escribirDatos and the coroutine read them.
        inicializarGrupos();
        escribirDatos();

        // Started by name so that parar can stop it with StopCoroutine and the same string.
        StartCoroutine("desarrollarBatalla");

    }

    public void cerrarPantallaWarOver()
    {
        ventanaWarOver.SetActive(false);
        panelBattle.SetActive(false);
        panelInfoPlanet.SetActive(true);
        planetas.SetActive(true);
    }

    IEnumerator desarrollarBatalla()
    {
        // Reset here so Update does not stop the new battle while it runs.
        jugando = true;
        juegoParado = false;

       

        float tiempoRestanteFase1 = tiempoFase1;
        txtFase.text = "Phase 1: Atmosphere";
        // turno is never flipped in phase 1, so the label always reads enemy; case 1 of dealDamage
        // ignores the turn anyway.
        turno = true;

        while (tiempoRestanteFase1 > 0)
        {
            txtState.text = "Crossing\natmosphere\n" + tiempoRestanteFase1.ToString("F0") + " turns left.";

            if (turno)
            {
                txtTurn.text = "Turn: enemy";
            }
            else
            {
                txtTurn.text = "Turn: you";
            }

            // Each atmosphere step only damages your battleships and motherships. The checks that
            // follow may then empty tanks and soldiers or clear jugando.
            dealDamage(1, turno);
            escribirDatos();

            comprobarMotherships();
            comprobarUnidades();

            escribirDatos();
            tiempoRestanteFase1--;
            // The wait lets Update run; if a check cleared jugando, parar stops the coroutine
            // during this pause.
            yield return new WaitForSeconds(intervalo);
        }

            txtFase.text = "Phase 2: Shield";
            txtState.text = "Destroying enemy shield";
            // In phases 2 to 4 the player acts first, then turns alternate.
            turno = false;


            // Ends when the shield reaches 0 or all of your groups are empty.
            while (!hayCeroUnidades(false) && escudo > 0)
            {


                if (turno)
                {
                    txtTurn.text = "Turn: enemy";
                }
                else
                {
                    txtTurn.text = "Turn: you";
                }
                dealDamage(2, turno);
                escribirDatos();

                comprobarMotherships();
                comprobarUnidades();

                escribirDatos();

                turno = !turno;
                yield return new WaitForSeconds(intervalo);

            }
       

            comprobarMotherships();
            comprobarUnidades();

            txtState.text = "Destroying enemy spaceships";
            txtFase.text = "Phase 3: Enemy Spaceships";
            turno = false;

            // Ends when the enemy spaceships reach 0 or your units are gone; only enemy group 0
            // fights in this phase.
            while (!hayCeroUnidades(false) && gruposEnemy[0].n > 0)
            {

                if (turno)
                {
                    txtTurn.text = "Turn: enemy";
                }
                else
                {
                    txtTurn.text = "Turn: you";
                }

                dealDamage(3, turno);
                escribirDatos();

                comprobarMotherships();
                comprobarUnidades();
                    
                escribirDatos();
                turno = !turno;
                yield return new WaitForSeconds(intervalo);

            }

            txtFase.text = "Phase 4: Enemy Defense Towers & Enemy army";
            // Tanks and soldiers only take part from here, since groups 2 and 3 are used only in
            // phase 4.
            txtLanded.text = "Landed: true.\nGround Units landed on the planet.";
            txtState.text = "Destroying enemy defense towers & army.";
            turno = false;
            // Runs until one side has no units. This loop does not call comprobarMotherships, so
            // losing motherships here leaves tanks and soldiers in play.
            while (!hayCeroUnidades(false) && !hayCeroUnidades(true))
            {
                if (turno)
                {
                    txtTurn.text = "Turn: enemy";
                }
                else
                {
                    txtTurn.text = "Turn: you";
                }

                dealDamage(4, turno);
                escribirDatos();

                comprobarUnidades();

                turno = !turno;
                yield return new WaitForSeconds(intervalo);
            }

            // Reached when the phase 4 loop exits; clearing jugando makes Update call parar.
            txtState.text = "Enemy defeated! Planet conquered!";
            ganado = true;
            jugando = false;




       
    }

    /**
     * Método que recibe por parámetro un número que indica qué fase de la batalla se debe jugar y
     * un booleano que indica si es el turno del enemigo.
     */
    private void dealDamage(int fase, bool turn)
    {
        
        //Las unidades perdidas ya no atacan: el ataque de cada grupo va según las unidades que le quedan.
        foreach (GrupoUnidades g in gruposMe) { g.attack = g.nMax > 0 ? g.attackMax * g.n / g.nMax : 0; }
        // Same scaling for the enemy. For example, attackMax 100 with n 3 of nMax 4 gives attack
        // 75, and a group with nMax 0 attacks with 0.
        foreach (GrupoUnidades g in gruposEnemy) { g.attack = g.nMax > 0 ? g.attackMax * g.n / g.nMax : 0; }
        // Each case subtracts damage from armor pools and clamps them at 0. It then recomputes n
        // as the remaining armor share times nMax.
        switch (fase)
        {

            case 1:

                // The full atmosfera value hits each of the two groups separately; it is not split
                // between them.
                gruposMe[0].armor = gruposMe[0].armor - atmosfera;
                gruposMe[1].armor = gruposMe[1].armor - atmosfera;

                if (gruposMe[0].armor < 0)
                {
                    gruposMe[0].armor = 0;
                }
                if (gruposMe[1].armor < 0)
                {
                    gruposMe[1].armor = 0;
                }

                if (gruposMe[0].armorMax > 0)
                {
                    // Example: armor 500 of armorMax 1000 with nMax 10 leaves n = 5. The armorMax
                    // check avoids dividing by zero for a group that started empty.
                    gruposMe[0].n = gruposMe[0].armor * gruposMe[0].nMax / gruposMe[0].armorMax;
                }
                else
                {
                    gruposMe[0].n = 0;
                }

                if (gruposMe[1].armorMax > 0)
                {
                    gruposMe[1].n = gruposMe[1].armor * gruposMe[1].nMax / gruposMe[1].armorMax;
                }else
                {
                    gruposMe[1].n = 0;
                }


                txtDamage.text = Utils.representarNumero(atmosfera) + " damage dealt to you battleships and motherships";

                break;
            case 2:

                if (!turn)
                {
                    

                    // Only battleships damage the shield.
                    escudo = escudo - gruposMe[0].attack;
                    if (escudo < 0)
                    {
                        escudo = 0;
                    }

                    txtDamage.text = Utils.representarNumero(gruposMe[0].attack) + " damage dealt to the enemy shield.";

                }
                else
                {

                    // The integer Random.Range excludes its upper bound, so it returns 0, 1 or 2.
                    // A pulse therefore fires on one enemy turn in three on average; on other
                    // enemy turns nothing happens and txtDamage keeps its last text.
                    int activarOnda = Random.Range(0, 3);


                    if (activarOnda == 0)
                    {

                        // Pulse damage equals the shield's current value, which your attacks have
                        // already lowered, so weakening the shield also weakens the pulse.
                        gruposMe[0].armor = gruposMe[0].armor - escudo;
                        gruposMe[1].armor = gruposMe[1].armor - escudo;

                        if (gruposMe[0].armor < 0)
                        {
                            gruposMe[0].armor = 0;
                        }
                        if (gruposMe[1].armor < 0)
                        {
                            gruposMe[1].armor = 0;
                        }

                        gruposMe[0].n = gruposMe[0].armorMax > 0 ? gruposMe[0].armor * gruposMe[0].nMax / gruposMe[0].armorMax : 0;
                        gruposMe[1].n = gruposMe[1].armorMax > 0 ? gruposMe[1].armor * gruposMe[1].nMax / gruposMe[1].armorMax : 0;

                        txtDamage.text = "Shield emitted a pulse. " + Utils.representarNumero(escudo) + " damage dealt to your battleships and motherships.";

                    }


                }
               


                break;
            case 3:
                if (!turn)
                {


                    // Only battleships attack the enemy spaceships.
                    gruposEnemy[0].armor = gruposEnemy[0].armor - gruposMe[0].attack;
                    if (gruposEnemy[0].armor < 0)
                    {
                        gruposEnemy[0].armor = 0;
                    }
                    
                    gruposEnemy[0].n = gruposEnemy[0].armorMax > 0 ? gruposEnemy[0].armor * gruposEnemy[0].nMax / gruposEnemy[0].armorMax : 0;

                    


                    txtDamage.text = Utils.representarNumero(gruposMe[0].attack) + " damage dealt to the enemy spaceships.";

                }
                else
                {

                    // The enemy spaceships' full attack hits battleships and motherships each.
                    gruposMe[0].armor = gruposMe[0].armor - gruposEnemy[0].attack;
                    gruposMe[1].armor = gruposMe[1].armor - gruposEnemy[0].attack;


                    if (gruposMe[0].armor < 0)
                    {
                        gruposMe[0].armor = 0;
                    }
                    if (gruposMe[1].armor < 0)
                    {
                        gruposMe[1].armor = 0;
                    }

                    gruposMe[0].n = gruposMe[0].armorMax > 0 ? gruposMe[0].armor * gruposMe[0].nMax / gruposMe[0].armorMax : 0;
                    gruposMe[1].n = gruposMe[1].armorMax > 0 ? gruposMe[1].armor * gruposMe[1].nMax / gruposMe[1].armorMax : 0;




                    txtDamage.text = Utils.representarNumero(gruposEnemy[0].attack) + " damage dealt to you battleships and motherships";

                }
                

                break;
            case 4:
                if (!turn)
                {
                    // Motherships have no attack, so they add nothing to this sum. The whole sum
                    // hits both towers and army at full value.
                    float dmg = (gruposMe[0].attack + gruposMe[2].attack + gruposMe[3].attack);

                    gruposEnemy[1].armor = gruposEnemy[1].armor - dmg;
                    gruposEnemy[2].armor = gruposEnemy[2].armor - ( gruposMe[0].attack + gruposMe[2].attack + gruposMe[3].attack );

                    if (gruposEnemy[1].armor < 0)
                    {
                        gruposEnemy[1].armor = 0;
                    }
                    if (gruposEnemy[2].armor < 0)
                    {
                        gruposEnemy[2].armor = 0;
                    }
                    gruposEnemy[1].n = gruposEnemy[1].armorMax > 0 ? gruposEnemy[1].armor * gruposEnemy[1].nMax / gruposEnemy[1].armorMax : 0;
                    gruposEnemy[2].n = gruposEnemy[2].armorMax > 0 ? gruposEnemy[2].armor * gruposEnemy[2].nMax / gruposEnemy[2].armorMax : 0;

                    txtDamage.text = Utils.representarNumero(dmg) + " damage dealt by your battleships, tanks and soldiers to the enemy towers and army.";
                }
                else
                {
                    // Towers and army combine their attack, and the total hits each of your four
                    // groups in full.
                    float dmg = (gruposEnemy[1].attack + gruposEnemy[2].attack);

                    gruposMe[0].armor = gruposMe[0].armor - dmg;
                    gruposMe[1].armor = gruposMe[1].armor - dmg;
                    gruposMe[2].armor = gruposMe[2].armor - dmg;
                    gruposMe[3].armor = gruposMe[3].armor - dmg;

                    if (gruposMe[0].armor < 0)
                    {
                        gruposMe[0].armor = 0;
                    }
                    if (gruposMe[1].armor < 0)
                    {
                        gruposMe[1].armor = 0;
                    }
                    if (gruposMe[2].armor < 0)
                    {
                        gruposMe[2].armor = 0;
                    }
                    if (gruposMe[3].armor < 0)
                    {
                        gruposMe[3].armor = 0;
                    }
                    gruposMe[0].n = gruposMe[0].armorMax > 0 ? gruposMe[0].armor * gruposMe[0].nMax / gruposMe[0].armorMax : 0;
                    gruposMe[1].n = gruposMe[1].armorMax > 0 ? gruposMe[1].armor * gruposMe[1].nMax / gruposMe[1].armorMax : 0;
                    gruposMe[2].n = gruposMe[2].armorMax > 0 ? gruposMe[2].armor * gruposMe[2].nMax / gruposMe[2].armorMax : 0;
                    gruposMe[3].n = gruposMe[3].armorMax > 0 ? gruposMe[3].armor * gruposMe[3].nMax / gruposMe[3].armorMax : 0;

                    txtDamage.text = Utils.representarNumero(dmg) + " damage dealt by enemy towers and army to all your units.";
                }
                break;
        }
    }

    /// <summary>
    /// With no motherships left, tanks and soldiers are emptied too, so they have nothing left for
    /// phase 4.
    /// </summary>
    private void comprobarMotherships()
    {
        if (gruposMe[1].n <= 0)
        {
            gruposMe[2].n = 0;
            gruposMe[3].n = 0;
            gruposMe[2].armor = 0;
            gruposMe[3].armor = 0;
        }
    }

    /// <summary>
    /// The player is checked first, then the enemy; if both sides are empty, the later check wins
    /// and ganado ends true.
    /// </summary>
    private void comprobarUnidades()
    {
        if (hayCeroUnidades(false))
        {
            ganado = false; jugando = false;
        }

        if (hayCeroUnidades(true))
        {
            ganado = true; jugando = false;
        }
    }

    /**
     * Según el booleano indica si se quiere comprobar si el enemigo tiene 0 unidades (true), o si lo tienes tú (false)
     */
    private bool hayCeroUnidades(bool quien)
    {
        if (!quien)
        {
            // A side counts as empty only when every one of its groups is at or below 0.
            return (gruposMe[0].n <= 0) && (gruposMe[1].n <= 0) && (gruposMe[2].n <= 0) && (gruposMe[3].n <= 0);            
        }
        else
        {
            return (gruposEnemy[0].n <= 0) && (gruposEnemy[1].n <= 0) && (gruposEnemy[2].n <= 0);
        }
    }

    private void parar()
    {

        // Set first so that Update calls parar only once per battle.
        juegoParado = true;
        StopCoroutine("desarrollarBatalla");

        if (ganado)
        {
            textoWinLose.text = "You Win!";
        }
        else
        {
            textoWinLose.text = "You Lose!";
        }
        if (ganado)
        {
            // Only a win marks the current planet as conquered.
            planetaActual.GetComponent<Planeta>().conquered = true;
        }

        ventanaWarOver.SetActive(true);

        game.army.actualizarTextos();
    }

    private void inicializarGrupos()
    {
        gruposMe= new GrupoUnidades[4];
        gruposEnemy = new GrupoUnidades[3];

        // Each group starts full: n equals nMax, and attack and armor are count times per-unit
        // stat. For example, 10 battleships with attack 5 and armor 20 give 50 and 200.
        gruposMe[0] = new GrupoUnidades(game.battleships, game.battleships, game.battleships * game.battleshipAttack,
                                    game.battleships * game.battleshipArmor, game.battleships * game.battleshipAttack,
                                    game.battleships * game.battleshipArmor);

        // Motherships get 0 attack and only carry armor.
        gruposMe[1] = new GrupoUnidades(game.motherships, game.motherships, 0, game.motherships * game.mothershipArmor,
                                    0, game.motherships * game.mothershipArmor);

        gruposMe[2] = new GrupoUnidades(game.tanks, game.tanks, game.tanks * game.tankAttack, game.tanks * game.tankArmor,
                                        game.tanks * game.tankAttack, game.tanks * game.tankArmor);

        gruposMe[3] = new GrupoUnidades(game.soldiers, game.soldiers, game.soldiers * game.soldierAttack,
                                        game.soldiers * game.soldierArmor, game.soldiers * game.soldierAttack,
                                        game.soldiers * game.soldierArmor);

        gruposEnemy[0] = new GrupoUnidades(naves, naves, naves * attackNaves, naves * armorNaves, naves * attackNaves,
                                        naves * armorNaves);

        gruposEnemy[1] = new GrupoUnidades(torres, torres, torres * attackTorres, torres * armorTorres, torres * attackTorres,
                                        torres * armorTorres);

        gruposEnemy[2] = new GrupoUnidades(army, army, army * attackArmy, army * armorArmy, army * attackArmy,
                                        army * armorArmy);
    }

    public void speedUp()
    { 
        // A fixed 0.3 seconds used by the next WaitForSeconds. Nothing shown resets it, so it
        // carries over to later battles.
        intervalo = 0.3f;
        txtSpeedUp.text = "Speeded Up";

    }

    /// <summary>
    /// Needs gruposMe and gruposEnemy filled, so it only works after inicializarGrupos. It shows
    /// each group as n / nMax with its remaining armor as HP.
    /// </summary>
    private void escribirDatos()
    {
        txtNombrePlaneta.text = nombrePlaneta;

        
        txtPointsBattleship.text = Utils.representarNumero(gruposMe[0].n) + " / " + Utils.representarNumero(gruposMe[0].nMax) +
                                    " (" + Utils.representarNumero(gruposMe[0].armor) + " HP)";
        txtPointsMothership.text = Utils.representarNumero(gruposMe[1].n) + " / " + Utils.representarNumero(gruposMe[1].nMax) +
                                    " (" + Utils.representarNumero(gruposMe[1].armor) + " HP)";
        txtPointsTanks.text = Utils.representarNumero(gruposMe[2].n) + " / " + Utils.representarNumero(gruposMe[2].nMax) +
                                    " (" + Utils.representarNumero(gruposMe[2].armor) + " HP)";
        txtPointsSoldiers.text = Utils.representarNumero(gruposMe[3].n) + " / " + Utils.representarNumero(gruposMe[3].nMax) +
                                    " (" + Utils.representarNumero(gruposMe[3].armor) + " HP)";


        // The atmosphere is never damaged, so its label is fixed.
        txtAtmosfera.text = "Indestructible.";
        txtEscudo.text = Utils.representarNumero(escudo) + " / " + Utils.representarNumero(escudoTotal);

        txtNaves.text =  Utils.representarNumero(gruposEnemy[0].n) + " / " + Utils.representarNumero(gruposEnemy[0].nMax) +
                         " (" + Utils.representarNumero(gruposEnemy[0].armor) + " HP)";
        txtTorres.text = Utils.representarNumero(gruposEnemy[1].n) + " / " + Utils.representarNumero(gruposEnemy[1].nMax) +
                            " (" + Utils.representarNumero(gruposEnemy[1].armor) + " HP)";
        txtArmy.text = Utils.representarNumero(gruposEnemy[2].n) + " / " + Utils.representarNumero(gruposEnemy[2].nMax) +
                            " (" + Utils.representarNumero(gruposEnemy[2].armor) + " HP)";
    }


}
