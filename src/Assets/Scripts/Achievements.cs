/*
 * Tracks thirty-one one-time achievements and shows them in the UI. Start builds each
 * achievement's description from its threshold and then launches a coroutine. Every 2.5 seconds
 * that coroutine runs five category checks and then recolors the achievement list. Each check
 * compares a game value (from Estadisticas, Globals, Skills or the IdleUniverse instance) with a
 * condition; the first time the condition holds, it sets the matching achievN flag, plays a sound
 * and spawns a temporary popup copied from a template panel. The flags are the only state kept
 * between ticks, and the index N links achievN, txtAchievN, panelN and the threshold constant with
 * suffix N.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// A MonoBehaviour, so the loop runs only after Unity calls Start on an active GameObject. The
/// inspector must supply every panel image, since comprobarPaneles writes to all thirty-one on each
/// tick. The popup template and the sprites are read whenever an achievement unlocks.
/// </summary>
public class Achievements : MonoBehaviour
{
    /// <summary>
    /// Parent for spawned popups. Each copy is reparented under it with worldPositionStays false,
    /// so the copy's position is expressed in panelMain's local space.
    /// </summary>
    public GameObject panelMain;

    /// <summary>
    /// Overwritten in Start with IdleUniverse.idleUniverse, so any inspector value is replaced. The
    /// checks use its snd, nivel, poblacionTotal and planetasDestruidos members.
    /// </summary>
    public IdleUniverse game;

    /// <summary>
    /// Popup icons by category: pointer for click counts, flechaup for levels, then carbon, primal,
    /// food, population, build, research, skills and planeta for the matching checks further down.
    /// </summary>
    public Sprite pointer;
    public Sprite flechaup;
    public Sprite carbon;
    public Sprite primal;
    public Sprite food;
    public Sprite population;
    public Sprite build;
    public Sprite research;
    public Sprite skills;
    public Sprite planeta;

    /// <summary>
    /// Seconds a popup lives before Destroy removes it. The int converts implicitly to the float
    /// delay that Destroy takes, so 7 becomes 7.0 seconds.
    /// </summary>
    private int tiempoPanel = 7;

    /// <summary>
    /// Popup descriptions, one per achievement index. They are public, but Start overwrites all
    /// thirty-one before the loop begins, so inspector values never appear in a popup.
    /// </summary>
    public string txtAchiev0;
    public string txtAchiev1;
    public string txtAchiev2;
    public string txtAchiev3;
    public string txtAchiev4;
    public string txtAchiev5;
    public string txtAchiev6;
    public string txtAchiev7;
    public string txtAchiev8;
    public string txtAchiev9;
    public string txtAchiev10;
    public string txtAchiev11;
    public string txtAchiev12;
    public string txtAchiev13;
    public string txtAchiev14;
    public string txtAchiev15;
    public string txtAchiev16;
    public string txtAchiev17;
    public string txtAchiev18;
    public string txtAchiev19;
    public string txtAchiev20;
    public string txtAchiev21;
    public string txtAchiev22;
    public string txtAchiev23;
    public string txtAchiev24;
    public string txtAchiev25;
    public string txtAchiev26;
    public string txtAchiev27;
    public string txtAchiev28;
    public string txtAchiev29;
    public string txtAchiev30;

    // Mensajes de distintos logros
    public GameObject panelAchievementUnlocked;

    /// <summary>
    /// Click-count tiers for achievements 0 to 4, compared with &gt;= against Estadisticas.nClicks.
    /// A count of exactly 500 already unlocks achievement 0.
    /// </summary>
    private static int CLICKS_ACHIEV_0 = 500;
    private static int CLICKS_ACHIEV_1 = 1000;
    private static int CLICKS_ACHIEV_2 = 2500;
    private static int CLICKS_ACHIEV_3 = 5000;
    private static int CLICKS_ACHIEV_4 = 10000;

    /// <summary>
    /// Level tiers for achievements 5 to 9, compared with game.nivel.nivel.
    /// </summary>
    private static int LEVEL_ACHIEV_5 = 50;
    private static int LEVEL_ACHIEV_6 = 200;
    private static int LEVEL_ACHIEV_7 = 500;
    private static int LEVEL_ACHIEV_8 = 1500;
    private static int LEVEL_ACHIEV_9 = 3000;

    /// <summary>
    /// Carbon tiers for achievements 10 to 12, compared with Estadisticas.CLICKED_CARBON. This
    /// matches the "Manually gather" wording built in Start.
    /// </summary>
    private static int CARBON_ACHIEV_10 = 1000;
    private static int CARBON_ACHIEV_11 = 3000;
    private static int CARBON_ACHIEV_12 = 10000;
    
    /// <summary>
    /// Primal Core tiers for achievements 13 to 16, compared with Estadisticas.GATHERED_PRIMAL. The
    /// largest, 10,000,000, is well inside the int range.
    /// </summary>
    private static int PRIMAL_ACHIEV_13 = 10000;
    private static int PRIMAL_ACHIEV_14 = 100000;
    private static int PRIMAL_ACHIEV_15 = 1000000;
    private static int PRIMAL_ACHIEV_16 = 10000000;

    /// <summary>
    /// Food tiers 17 to 21 use two counters: the first three are compared with
    /// Estadisticas.CLICKED_FOOD and the last two with Estadisticas.GATHERED_FOOD. Reaching a
    /// million gathered food therefore does not by itself unlock 17 to 19.
    /// </summary>
    private static int FOOD_ACHIEV_17 = 1000;
    private static int FOOD_ACHIEV_18 = 5000;
    private static int FOOD_ACHIEV_19 = 10000;
    private static int FOOD_ACHIEV_20 = 1000000;
    private static int FOOD_ACHIEV_21 = 10000000;

    /// <summary>
    /// Population tiers for achievements 22 to 24. Each is compared with game.poblacionTotal as it
    /// stands at the moment of a check.
    /// </summary>
    private static int PEOPLE_ACHIEV_22 = 200;
    private static int PEOPLE_ACHIEV_23 = 500;
    private static int PEOPLE_ACHIEV_24 = 1500;
    
    /// <summary>
    /// Building tiers for achievements 25 and 26, compared with Estadisticas.TOTAL_BUILDINGS.
    /// </summary>
    private static int BUILDINGS_ACHIEV_25 = 300;
    private static int BUILDINGS_ACHIEV_26 = 1000;

    /// <summary>
    /// Destroyed-planet tiers for achievements 29 and 30. Indices 27 and 28 have no constant
    /// because their conditions are boolean: six Globals flags and Skills.allGot().
    /// </summary>
    private static int PLANETAS_ACHIEV_29 = 10;
    private static int PLANETAS_ACHIEV_30 = 25;
    
    // Achievements
    public bool achiev0;
    /// <summary>
    /// One flag for each achievement, achiev0 through achiev30. They start false by default unless
    /// the inspector or other code sets them. A check fires only while its flag is false and sets
    /// the flag first, which makes each unlock happen once. Because the fields are public, code
    /// that sets a flag true before its check runs suppresses that achievement's sound and popup.
    /// Setting a flag back to false lets it fire again on the next tick where its condition still
    /// holds.
    /// </summary>
    public bool achiev1;
    public bool achiev2;
    public bool achiev3;
    public bool achiev4;
    public bool achiev5;
    public bool achiev6;
    public bool achiev7;
    public bool achiev8;
    public bool achiev9;
    public bool achiev10;
    public bool achiev11;
    public bool achiev12;
    public bool achiev13;
    public bool achiev14;
    public bool achiev15;
    public bool achiev16;
    public bool achiev17;
    public bool achiev18;
    public bool achiev19;
    public bool achiev20;
    public bool achiev21;
    public bool achiev22;
    public bool achiev23;
    public bool achiev24;
    public bool achiev25;
    public bool achiev26;
    public bool achiev27;
    public bool achiev28;
    public bool achiev29;
    public bool achiev30;

    /// <summary>
    /// Background images of the achievement list, panel0 through panel30. comprobarPaneles recolors
    /// them on every tick.
    /// </summary>
    public Image panel0;
    public Image panel1;
    public Image panel2;
    public Image panel3;
    public Image panel4;
    public Image panel5;
    public Image panel6;
    public Image panel7;
    public Image panel8;
    public Image panel9;
    public Image panel10;
    public Image panel11;
    public Image panel12;
    public Image panel13;
    public Image panel14;
    public Image panel15;
    public Image panel16;
    public Image panel17;
    public Image panel18;
    public Image panel19;
    public Image panel20;
    public Image panel21;
    public Image panel22;
    public Image panel23;
    public Image panel24;
    public Image panel25;
    public Image panel26;
    public Image panel27;
    public Image panel28;
    public Image panel29;
    public Image panel30;


    /// <summary>
    /// Color for unlocked entries. Unity's Color takes red, green, blue and alpha from 0 to 1.
    /// Green is the strongest channel here, and alpha 0.75 leaves the entry partly see-through.
    /// </summary>
    private Color achieved = new Color(0.484375f, 0.9296875f, 0.5625f, 0.75f);
    /// <summary>
    /// Color for locked entries. Red is the strongest channel, with the same 0.75 alpha as
    /// achieved.
    /// </summary>
    private Color notAchieved = new Color(0.796875f, 0.234375f, 0.140625f, 0.75f);

    // Start is called before the first frame update
    void Start()
    {
        // While achiev5 is still false, the level check reads game.nivel on every tick. If the
        // shared instance is null at this point, that read throws, and an exception inside a Unity
        // coroutine ends the coroutine.
        game = IdleUniverse.idleUniverse;

        // Builds the texts from the threshold constants, so changing a threshold updates its
        // description too. Click, level and planet counts are concatenated as plain integers,
        // giving for example "Click 500 times." for achievement 0.
        txtAchiev0 = "Click " + CLICKS_ACHIEV_0 + " times.";
        txtAchiev1 = "Click " + CLICKS_ACHIEV_1 + " times.";
        txtAchiev2 = "Click " + CLICKS_ACHIEV_2 + " times.";
        txtAchiev3 = "Click " + CLICKS_ACHIEV_3 + " times.";
        txtAchiev4 = "Click " + CLICKS_ACHIEV_4 + " times.";
        txtAchiev5 = "Reach level " + LEVEL_ACHIEV_5;
        txtAchiev6 = "Reach level " + LEVEL_ACHIEV_6;
        txtAchiev7 = "Reach level " + LEVEL_ACHIEV_7;
        txtAchiev8 = "Reach level " + LEVEL_ACHIEV_8;
        txtAchiev9 = "Reach level " + LEVEL_ACHIEV_9;
        // Carbon, Primal Core, food, people and building counts pass through
        // Utils.representarNumero for display instead of plain integer concatenation.
        txtAchiev10 = "Manually gather " + Utils.representarNumero(CARBON_ACHIEV_10) + " Carbon.";
        txtAchiev11 = "Manually gather " + Utils.representarNumero(CARBON_ACHIEV_11) + " Carbon.";
        txtAchiev12 = "Manually gather " + Utils.representarNumero(CARBON_ACHIEV_12) + " Carbon.";
        txtAchiev13 = "Gather " + Utils.representarNumero(PRIMAL_ACHIEV_13) + " Primal Cores.";
        txtAchiev14 = "Gather " + Utils.representarNumero(PRIMAL_ACHIEV_14) + " Primal Cores.";
        txtAchiev15 = "Gather " + Utils.representarNumero(PRIMAL_ACHIEV_15) + " Primal Cores.";
        txtAchiev16 = "Gather " + Utils.representarNumero(PRIMAL_ACHIEV_16) + " Primal Cores.";
        txtAchiev17 = "Manually gather " + Utils.representarNumero(FOOD_ACHIEV_17) + " Food.";
        txtAchiev18 = "Manually gather " + Utils.representarNumero(FOOD_ACHIEV_18) + " Food.";
        txtAchiev19 = "Manually gather " + Utils.representarNumero(FOOD_ACHIEV_19) + " Food.";
        txtAchiev20 = "Gather " + Utils.representarNumero(FOOD_ACHIEV_20) + " Food.";
        txtAchiev21 = "Gather " + Utils.representarNumero(FOOD_ACHIEV_21) + " Food.";
        txtAchiev22 = "Create " + Utils.representarNumero(PEOPLE_ACHIEV_22) + " People.";
        txtAchiev23 = "Create " + Utils.representarNumero(PEOPLE_ACHIEV_23) + " People.";
        txtAchiev24 = "Create " + Utils.representarNumero(PEOPLE_ACHIEV_24) + " People.";
        txtAchiev25 = "Build " + Utils.representarNumero(BUILDINGS_ACHIEV_25) + " buildings.";
        txtAchiev26 = "Build " + Utils.representarNumero(BUILDINGS_ACHIEV_26) + " buildings.";
        // Achievements 27 and 28 have fixed text because their conditions carry no number.
        txtAchiev27 = "Research all researchs.";
        txtAchiev28 = "Get all the skills.";
        txtAchiev29 = "Destroy " + PLANETAS_ACHIEV_29 + " planets.";
        txtAchiev30 = "Destroy " + PLANETAS_ACHIEV_30 + " planets.";

        // Starts the loop by passing the method name as a string. Renaming comprobarAchievements
        // without updating this string stops every check. A coroutine started this way can also be
        // stopped by the same name with StopCoroutine.
        StartCoroutine("comprobarAchievements");
    }

    /// <summary>
    /// Endless loop that paces all achievement work. Unity stops it when the GameObject is
    /// deactivated or destroyed. Disabling only this component does not stop it.
    /// </summary>
    IEnumerator comprobarAchievements()
    {
        while(true)
        {
            // The wait comes before the first check, so nothing unlocks and no entry is colored
            // until 2.5 seconds after Start. WaitForSeconds uses scaled time, so checks pause
            // while Time.timeScale is 0. Values are only sampled at each tick, so a counter that
            // crosses a tier and drops back within one interval is never seen.
            yield return new WaitForSeconds(2.5f);
            // The five checks run in this order, and each may spawn several popups in one tick.
            // comprobarPaneles runs last, so the list colors already include anything unlocked in
            // the same tick.
            comprobarAchievClicks();
            comprobarAchievNivel();
            comprobarAchievRecursos();
            comprobarAchievBuild();
            comprobarOtros();
            comprobarPaneles();
        }
    }

    /// <summary>
    /// Unlocks achievements 0 to 4 from Estadisticas.nClicks. The ifs are independent rather than
    /// else-if, so one tick can unlock several. For example, with nClicks at 2600 and no flags set,
    /// 0, 1 and 2 all fire together, each with its own sound and popup, while 3 waits for 5000.
    /// </summary>
    void comprobarAchievClicks()
    {
        // The flag is tested first and && short-circuits, so once achievement 0 is unlocked the
        // click counter is no longer compared for it.
        if (!achiev0 && Estadisticas.nClicks >= CLICKS_ACHIEV_0)
        {
            // The flag is set before the popup is built, so if the popup code below throws, the
            // next tick still treats the achievement as done.
            achiev0 = true;
            game.snd.playSound("achiev");
            // Copies the template. Instantiate treats the position argument as world space, and
            // because the copy has no parent yet, its local position equals that value until it is
            // reparented.
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            // Reparents under panelMain with worldPositionStays false, which keeps the copy's
            // local values instead of recomputing them to preserve its world position.
            mod.transform.SetParent(panelMain.transform, false);
            // This assignment decides where the popup finally sits inside panelMain. It copies the
            // template's localPosition, so every popup appears at the same spot, and popups
            // unlocked in the same tick overlap there.
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            // Reads the copy's PanelAchievementUnlocked for each field. Its icon and texto members
            // set what this popup shows: here the pointer sprite, with the icon sized to that
            // sprite's rect.
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = pointer;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev0;
            // A copy inherits the template's active state, so this line makes it visible even if
            // the template is kept inactive.
            mod.SetActive(true);

            // Schedules removal after tiempoPanel seconds, so popups need no other cleanup. The
            // flag stays set after the popup is gone.
            Destroy(mod, tiempoPanel);
        }
        // Same sequence for 1000 clicks. Across the click blocks only the flag, the threshold and
        // the text differ.
        if (!achiev1 && Estadisticas.nClicks >= CLICKS_ACHIEV_1)
        {
            achiev1 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = pointer;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev1;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev2 && Estadisticas.nClicks >= CLICKS_ACHIEV_2)
        {
            achiev2 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = pointer;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev2;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev3 && Estadisticas.nClicks >= CLICKS_ACHIEV_3)
        {
            achiev3 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = pointer;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev3;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        // Highest click tier. Once it fires, comprobarAchievClicks only tests five true flags on
        // later ticks.
        if (!achiev4 && Estadisticas.nClicks >= CLICKS_ACHIEV_4)
        {
            achiev4 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = pointer;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev4;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
    }

    /// <summary>
    /// Unlocks achievements 5 to 9 from game.nivel.nivel, using the flechaup icon. For example, a
    /// game loaded at level 520 unlocks 5, 6 and 7 on the first tick, three popups at once, while
    /// 1500 and 3000 remain locked.
    /// </summary>
    void comprobarAchievNivel()
    {
        if (!achiev5 && game.nivel.nivel >= LEVEL_ACHIEV_5)
        {
            achiev5 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = flechaup;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = flechaup.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev5;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev6 && game.nivel.nivel >= LEVEL_ACHIEV_6)
        {
            achiev6 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = flechaup;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = flechaup.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev6;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev7 && game.nivel.nivel >= LEVEL_ACHIEV_7)
        {
            achiev7 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = flechaup;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = flechaup.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev7;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev8 && game.nivel.nivel >= LEVEL_ACHIEV_8)
        {
            achiev8 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = flechaup;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = flechaup.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev8;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        // Top level tier. The comparison is >=, so exactly level 3000 counts.
        if (!achiev9 && game.nivel.nivel >= LEVEL_ACHIEV_9)
        {
            achiev9 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = flechaup;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = flechaup.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev9;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
    }

    /// <summary>
    /// Handles achievements 10 to 24: carbon, Primal Cores, food and population, each group with
    /// its own sprite. All fifteen checks run in this one method on every tick, so a jump in
    /// several counters between ticks can unlock many at once.
    /// </summary>
    void comprobarAchievRecursos()
    {
        // Reads the manually gathered carbon counter. At 1000 or more, achievement 10 unlocks.
        if (!achiev10 && Estadisticas.CLICKED_CARBON >= CARBON_ACHIEV_10)
        {
            achiev10 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = carbon;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev10;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev11 && Estadisticas.CLICKED_CARBON >= CARBON_ACHIEV_11)
        {
            achiev11 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = carbon;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev11;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev12 && Estadisticas.CLICKED_CARBON >= CARBON_ACHIEV_12)
        {
            achiev12 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = carbon;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev12;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        // The Primal Core tiers read GATHERED_PRIMAL, a different counter from the click-based
        // carbon one used above.
        if (!achiev13 && Estadisticas.GATHERED_PRIMAL >= PRIMAL_ACHIEV_13)
        {
            achiev13 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = primal;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev13;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev14 && Estadisticas.GATHERED_PRIMAL >= PRIMAL_ACHIEV_14)
        {
            achiev14 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = primal;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev14;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev15 && Estadisticas.GATHERED_PRIMAL >= PRIMAL_ACHIEV_15)
        {
            achiev15 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = primal;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev15;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev16 && Estadisticas.GATHERED_PRIMAL >= PRIMAL_ACHIEV_16)
        {
            achiev16 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = primal;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev16;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        // The first food tiers read CLICKED_FOOD. For example, CLICKED_FOOD at 6000 and
        // GATHERED_FOOD at 2,000,000 unlocks 17, 18 and 20 in one tick but not 19, which needs
        // 10000 manual food.
        if (!achiev17 && Estadisticas.CLICKED_FOOD >= FOOD_ACHIEV_17)
        {
            achiev17 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = food;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev17;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev18 && Estadisticas.CLICKED_FOOD >= FOOD_ACHIEV_18)
        {
            achiev18 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = food;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev18;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev19 && Estadisticas.CLICKED_FOOD >= FOOD_ACHIEV_19)
        {
            achiev19 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = food;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev19;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        // From here the food checks switch to GATHERED_FOOD, which matches the plain "Gather"
        // wording of texts 20 and 21.
        if (!achiev20 && Estadisticas.GATHERED_FOOD >= FOOD_ACHIEV_20)
        {
            achiev20 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = food;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev20;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev21 && Estadisticas.GATHERED_FOOD >= FOOD_ACHIEV_21)
        {
            achiev21 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = food;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev21;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        // The population checks read game.poblacionTotal through the instance assigned in Start,
        // not a static Estadisticas counter.
        if (!achiev22 && game.poblacionTotal >= PEOPLE_ACHIEV_22)
        {
            achiev22 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = population;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev22;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev23 && game.poblacionTotal >= PEOPLE_ACHIEV_23)
        {
            achiev23 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = population;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev23;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
        if (!achiev24 && game.poblacionTotal >= PEOPLE_ACHIEV_24)
        {
            achiev24 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = population;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev24;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
    }

    /// <summary>
    /// Unlocks achievements 25 and 26 from Estadisticas.TOTAL_BUILDINGS, using the build icon.
    /// Since the comparison is &gt;=, jumping straight to exactly 1000 buildings fires both in the
    /// same tick.
    /// </summary>
    void comprobarAchievBuild()
    {
        if (!achiev25 && Estadisticas.TOTAL_BUILDINGS >= BUILDINGS_ACHIEV_25)
        {
            achiev25 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = build;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev25;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }

        if (!achiev26 && Estadisticas.TOTAL_BUILDINGS >= BUILDINGS_ACHIEV_26)
        {
            achiev26 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = build;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev26;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }
    }

    /// <summary>
    /// Handles the achievements that have no counter tier (27 and 28) and the destroyed-planet
    /// tiers (29 and 30).
    /// </summary>
    private void comprobarOtros()
    {
        // Achievement 27 needs all six Globals flags true at the same check. Because !achiev27
        // comes first and && short-circuits, none of these flags are read once it is unlocked.
        if (!achiev27 && Globals.habilitadoDerrick && Globals.habilitadoField && Globals.habilitadoHyperTravel && Globals.habilitadoRascacielos 
                      && Globals.habilitadoSpacetrip && Globals.habilitadoWar)
        {
            achiev27 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = research;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev27;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }

        // Achievement 28 unlocks on the first tick where Skills.allGot() returns true. Until then,
        // that method is called every 2.5 seconds.
        if (!achiev28 && Skills.allGot())
        {
            achiev28 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = skills;
            mod.GetComponent<PanelAchievementUnlocked>().icon.rectTransform.sizeDelta = pointer.rect.size;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev28;
            mod.SetActive(true);

            Destroy(mod, tiempoPanel);
        }

        // The planet tiers compare game.planetasDestruidos with 10 and 25 and show the planeta
        // sprite.
        if (!achiev29 && game.planetasDestruidos >= PLANETAS_ACHIEV_29)
        {
            achiev29 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = planeta;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev29;
            mod.SetActive(true);
            Destroy(mod, tiempoPanel);
        }

        // If 25 or more planets are already destroyed before the first tick, achievements 29 and
        // 30 fire together in the same pass.
        if (!achiev30 && game.planetasDestruidos >= PLANETAS_ACHIEV_30)
        {
            achiev30 = true;
            game.snd.playSound("achiev");
            GameObject mod = Instantiate(panelAchievementUnlocked, panelAchievementUnlocked.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
            mod.transform.SetParent(panelMain.transform, false);
            mod.GetComponent<RectTransform>().anchoredPosition = panelAchievementUnlocked.GetComponent<RectTransform>().localPosition;
            mod.GetComponent<PanelAchievementUnlocked>().icon.sprite = planeta;
            mod.GetComponent<PanelAchievementUnlocked>().texto.text = txtAchiev30;
            mod.SetActive(true);
            Destroy(mod, tiempoPanel);
        }
    }

    /// <summary>
    /// Paints all thirty-one list entries from their flags. It writes both branches, so a flag
    /// reset to false turns its entry back to the locked color on the next call. Being public, it
    /// can be called outside the loop to refresh the colors without waiting up to 2.5 seconds.
    /// </summary>
    public void comprobarPaneles()
    {
        // Each pair follows the same pattern: panelN gets achieved when achievN is true and
        // notAchieved otherwise. Only the image color changes.
        if(achiev0)
        {
            panel0.color = achieved;
        }
        else
        {
            panel0.color = notAchieved;
        }

        if(achiev1)
        {
            panel1.color = achieved;
        }
        else
        {
            panel1.color = notAchieved;
        }

        if(achiev2)
        {
            panel2.color = achieved;
        }
        else
        {
            panel2.color = notAchieved;
        }

        if(achiev3)
        {
            panel3.color = achieved;
        }
        else
        {
            panel3.color = notAchieved;
        }

        if(achiev4)
        {
            panel4.color = achieved;
        }
        else
        {
            panel4.color = notAchieved;
        }

        if(achiev5)
        {
            panel5.color = achieved;
        }
        else
        {
            panel5.color = notAchieved;
        }

        if(achiev6)
        {
            panel6.color = achieved;
        }
        else
        {
            panel6.color = notAchieved;
        }

        if(achiev7)
        {
            panel7.color = achieved;
        }
        else
        {
            panel7.color = notAchieved;
        }

        if(achiev8)
        {
            panel8.color = achieved;
        }
        else
        {
            panel8.color = notAchieved;
        }

        if(achiev9)
        {
            panel9.color = achieved;
        }
        else
        {
            panel9.color = notAchieved;
        }

        if(achiev10)
        {
            panel10.color = achieved;
        }
        else
        {
            panel10.color = notAchieved;
        }

        if(achiev11)
        {
            panel11.color = achieved;
        }
        else
        {
            panel11.color = notAchieved;
        }

        if(achiev12)
        {
            panel12.color = achieved;
        }
        else
        {
            panel12.color = notAchieved;
        }

        if(achiev13)
        {
            panel13.color = achieved;
        }
        else
        {
            panel13.color = notAchieved;
        }

        if(achiev14)
        {
            panel14.color = achieved;
        }
        else
        {
            panel14.color = notAchieved;
        }

        if(achiev15)
        {
            panel15.color = achieved;
        }
        else
        {
            panel15.color = notAchieved;
        }

        if(achiev16)
        {
            panel16.color = achieved;
        }
        else
        {
            panel16.color = notAchieved;
        }

        if(achiev17)
        {
            panel17.color = achieved;
        }
        else
        {
            panel17.color = notAchieved;
        }

        if(achiev18)
        {
            panel18.color = achieved;
        }
        else
        {
            panel18.color = notAchieved;
        }

        if(achiev19)
        {
            panel19.color = achieved;
        }
        else
        {
            panel19.color = notAchieved;
        }

        if(achiev20)
        {
            panel20.color = achieved;
        }
        else
        {
            panel20.color = notAchieved;
        }

        if(achiev21)
        {
            panel21.color = achieved;
        }
        else
        {
            panel21.color = notAchieved;
        }

        if(achiev22)
        {
            panel22.color = achieved;
        }
        else
        {
            panel22.color = notAchieved;
        }

        if(achiev23)
        {
            panel23.color = achieved;
        }
        else
        {
            panel23.color = notAchieved;
        }

        if(achiev24)
        {
            panel24.color = achieved;
        }
        else
        {
            panel24.color = notAchieved;
        }

        if(achiev25)
        {
            panel25.color = achieved;
        }
        else
        {
            panel25.color = notAchieved;
        }

        if(achiev26)
        {
            panel26.color = achieved;
        }
        else
        {
            panel26.color = notAchieved;
        }

        // Entries 27 and 28 reflect the boolean conditions in comprobarOtros but are painted
        // exactly like the counter-based entries.
        if(achiev27)
        {
            panel27.color = achieved;
        }
        else
        {
            panel27.color = notAchieved;
        }

        if(achiev28)
        {
            panel28.color = achieved;
        }
        else
        {
            panel28.color = notAchieved;
        }

        if(achiev29)
        {
            panel29.color = achieved;
        }
        else
        {
            panel29.color = notAchieved;
        }

        // Last entry. Nothing here loops over indices, so a new achievement needs its own flag,
        // panel, text, check block and pair in this method.
        if(achiev30)
        {
            panel30.color = achieved;
        }
        else
        {
            panel30.color = notAchieved;
        }
    }
}
