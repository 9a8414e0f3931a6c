/*
 * Saves the game state to Unity PlayerPrefs as delimited text, loads it back, and exports or
 * imports the whole save as one encrypted Base64 code. SaveGame and LoadGame switch the current
 * culture to invariant number formatting for their duration, so floats are written with a decimal
 * point and the comma stays free as a value separator. Each section (player, achievements, skills,
 * research, globals, army, planets, time, derricks, objects, config) has its own PlayerPrefs key,
 * and every save method's field order must match its load method's index order exactly. Export
 * joins the stored strings with '$' and encrypts them with cifrar. makeImport reverses this,
 * writes the parts back into PlayerPrefs, then runs LoadGame and loadObjetos.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using System.Globalization;
using System.Security.Cryptography;
using System.Text;

public class SaveLoad : MonoBehaviour {

	/// <summary>
	/// UI elements of the shared export/import window; exportar, importar and makeImport toggle and
	/// fill them, and inputExport carries the code in both directions.
	/// </summary>
	public Text textoImportExport;
	public InputField inputExport;
	public GameObject ventanaExport;
	public GameObject btnCerrarVentanaExport;
	public GameObject btnExport;
	public Text txtDescript;

	/// <summary>
	/// Central game object, resolved in Awake; most saved fields are read from and written back to
	/// it.
	/// </summary>
	IdleUniverse game;

	public GameObject btnObjetos;

	/// <summary>
	/// Components taken from the game object in Awake; after a load, LoadGame calls skl and invest
	/// to refresh their checkmarks.
	/// </summary>
	Skills skl;
	Investigacion invest;
	Army army;

	/// <summary>
	/// Scratch buffers, each rebuilt from empty by its save method just before it is stored in
	/// PlayerPrefs; no load method reads them.
	/// </summary>
	string achievements;
	string skills;
	string research;
	string armyString;
	string jugador;
	string objetos;
	string planetas;
	string derricks;

	/// <summary>
	/// Planets whose conquered flags are saved in positions 0 to 4 of the "planetas" string, in
	/// this declaration order.
	/// </summary>
	public Planeta albertreen;
	public Planeta riux;
	public Planeta krongh;
	public Planeta xiurg;
	public Planeta xtarion;

    //Clave para codificar y decodificar
    public string claveCifrado = "ENCRYPTION_KEY_PLACEHOLDER";

	// Use this for initialization
	void Awake () {
		// Reads the static IdleUniverse.idleUniverse, so it must already be assigned when this
		// Awake runs; if it is null, the GetComponent call on the next line throws and none of
		// these references get set.
		game = IdleUniverse.idleUniverse;
		skl = game.GetComponent<Skills>();
		invest = game.GetComponent<Investigacion>();
		army = game.army;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Writes every section to PlayerPrefs, sets the "yajugado" flag and raises a "save" event. The
	/// culture is swapped only around the section writes, because the floats are turned into text
	/// by string concatenation, which formats with the current culture.
	/// </summary>
	public void SaveGame()
	{
		//Los números se guardan con punto decimal sea cual sea el idioma del sistema, pues la coma separa los valores.
		CultureInfo cultura = CultureInfo.CurrentCulture;
		// With a comma-decimal culture, 1.5 would be written as "1,5" and split into two values on
		// load; the invariant number format writes "1.5".
		CultureInfo.CurrentCulture = culturaConPunto(cultura);
		saveJugador();
		saveAchievements();
		saveSkills();
		saveResearch();
		saveGlobales();
		saveObjetos();
		saveConfig();
		saveArmy();
		savePlanetas();
		saveTiempo();
		saveDerricks();
		// Restores the player's original culture, so dates and number display elsewhere in the
		// game are unaffected after saving.
		CultureInfo.CurrentCulture = cultura;

		// Set after every save, regardless of which sections were written.
		PlayerPrefs.SetInt("yajugado", 1);
		PlayerPrefs.Save();

		game.evnts.addEvent("save");
	}

	/// <summary>
	/// Rebuilds game state from PlayerPrefs under the same invariant number culture SaveGame uses,
	/// then refreshes skills and research checkmarks, global texts and the main game texts. Objects
	/// are not loaded here; makeImport calls loadObjetos separately.
	/// </summary>
	public void LoadGame()
	{
		CultureInfo cultura = CultureInfo.CurrentCulture;
		// float.Parse and bool.Parse use the current culture, so it must match the culture the
		// values were written with or "1.5" would not parse as one and a half.
		CultureInfo.CurrentCulture = culturaConPunto(cultura);

		// Each section gets its own try so that a UnityException in one section still lets the
		// later sections load. These blocks catch only UnityException; a FormatException or
		// IndexOutOfRangeException from a parse leaves LoadGame at that point, without restoring
		// the culture or refreshing the UI.
		try{
			loadJugador();			
		}catch (UnityException ex) {
            Debug.Log("Errorcillo: " + ex);
        }

		try{
			loadAchievements();
		}catch (UnityException ex) {
            Debug.Log("Errorcillo: " + ex);
        }
	
		try{
			loadResearch();
		}catch (UnityException ex) {
            Debug.Log("Errorcillo: " + ex);
        }
	
		try{
			loadGlobales();
		}catch (UnityException ex) {
            Debug.Log("Errorcillo: " + ex);
        }
		
		try{
			loadConfig();
		}catch (UnityException ex) {
            Debug.Log("Errorcillo: " + ex);
        }

		
		try{
			loadArmy();
		}catch (UnityException ex) {
            Debug.Log("Errorcillo: " + ex);
        }

		try{
			loadPlanetas();
		}catch (UnityException ex) {
            Debug.Log("Errorcillo: " + ex);
        }

		try{
			loadTiempo();
		}catch (UnityException ex) {
            Debug.Log("Errorcillo: " + ex);
        }

		try{
			loadDerricks();
		}catch (UnityException ex) {
            Debug.Log("Errorcillo: " + ex);
        }

		try{
			loadSkills();
		}catch (UnityException ex) {
            Debug.Log("Errorcillo: " + ex);
        }
		// The culture is restored before the UI refresh calls, so texts are formatted in the
		// player's own culture.
		CultureInfo.CurrentCulture = cultura;



		// Runs after every section has loaded, so the checkmarks reflect the skill and research
		// flags that were just read.
		skl.colocarChecks();
		invest.colocarChecks();

		Globals.actualizarTextos();

		game.escribirTextos();
	}

	//La misma cultura, con los números de la cultura invariante (fechas y horas siguen como estaban).
	CultureInfo culturaConPunto(CultureInfo cultura)
	{
		// The clone gives a writable copy; the current culture object is often read-only, and
		// setting its NumberFormat directly would throw.
		CultureInfo conPunto = (CultureInfo)cultura.Clone();
		// Only number formatting changes; calendar and date patterns stay those of the original
		// culture.
		conPunto.NumberFormat = NumberFormatInfo.InvariantInfo;
		return conPunto;
	}

	void saveAchievements()
	{
		// 31 flags, achiev0 through achiev30, in index order; loadAchievements maps character i
		// back to achiev i, so any new flag must be appended at the end in both methods.
		List<bool> lista = new List<bool>();

		lista.Add(game.ach.achiev0); // #0
		lista.Add(game.ach.achiev1);
		lista.Add(game.ach.achiev2);
		lista.Add(game.ach.achiev3);
		lista.Add(game.ach.achiev4);

		lista.Add(game.ach.achiev5); // #5
		lista.Add(game.ach.achiev6);
		lista.Add(game.ach.achiev7);
		lista.Add(game.ach.achiev8);
		lista.Add(game.ach.achiev9);

		lista.Add(game.ach.achiev10); //#10
		lista.Add(game.ach.achiev11);
		lista.Add(game.ach.achiev12);
		lista.Add(game.ach.achiev13);
		lista.Add(game.ach.achiev14);

		lista.Add(game.ach.achiev15); // #15
		lista.Add(game.ach.achiev16);
		lista.Add(game.ach.achiev17);
		lista.Add(game.ach.achiev18);
		lista.Add(game.ach.achiev19);

		lista.Add(game.ach.achiev20); // #20
		lista.Add(game.ach.achiev21);
		lista.Add(game.ach.achiev22);
		lista.Add(game.ach.achiev23);
		lista.Add(game.ach.achiev24);

		lista.Add(game.ach.achiev25); // #25
		lista.Add(game.ach.achiev26);
		lista.Add(game.ach.achiev27);
		lista.Add(game.ach.achiev28);
		lista.Add(game.ach.achiev29);

		lista.Add(game.ach.achiev30); // #30

		achievements = string.Empty;

		// One character per flag, no separators: achiev0 true, achiev1 false and achiev2 true
		// start the string with "101", and the full string is 31 characters long.
		foreach (bool val in lista)
		{
			if (val == true)
				achievements = achievements + "1";
			else
				achievements = achievements + "0";
		}

		PlayerPrefs.SetString("achievements", achievements);

		PlayerPrefs.Save();
	}

	/// <summary>
	/// Leaves every flag unchanged when the key is missing.
	/// </summary>
	void loadAchievements()
	{
		if (PlayerPrefs.HasKey("achievements"))
		{
			string cadena = PlayerPrefs.GetString("achievements");
			
			List<bool> lista = new List<bool>();

			// Characters other than '0' and '1' are dropped rather than mapped, so later flags
			// move down one position: "1x0" gives [true, false], and false lands on achiev1.
			foreach (char ch in cadena) {
				if (ch == '0')
					lista.Add(false);
				else if (ch == '1')
					lista.Add(true);
			}

			// Only indexes present in the string are assigned. A 10-character string sets achiev0
			// to achiev9 and leaves the rest as they were, and characters beyond position 30 are
			// ignored.
			for (int i = 0; i < lista.Count; i++) {
				if (i == 0) {
					game.ach.achiev0 = lista[0];
				}
				if (i == 1) {
					game.ach.achiev1 = lista[1];
				}
				if (i == 2) {
					game.ach.achiev2 = lista[2];
				}
				if (i == 3) {
					game.ach.achiev3 = lista[3];
				}
				if (i == 4) {
					game.ach.achiev4 = lista[4];
				}
				if (i == 5) {
					game.ach.achiev5 = lista[5];
				}
				if (i == 6) {
					game.ach.achiev6 = lista[6];
				}
				if (i == 7) {
					game.ach.achiev7 = lista[7];
				}
				if (i == 8) {
					game.ach.achiev8 = lista[8];
				}
				if (i == 9) {
					game.ach.achiev9 = lista[9];
				}
				if (i == 10) {
					game.ach.achiev10 = lista[10];
				}
				if (i == 11) {
					game.ach.achiev11 = lista[11];
				}
				if (i == 12) {
					game.ach.achiev12 = lista[12];
				}
				if (i == 13) {
					game.ach.achiev13 = lista[13];
				}
				if (i == 14) {
					game.ach.achiev14 = lista[14];
				}
				if (i == 15) {
					game.ach.achiev15 = lista[15];
				}
				if (i == 16) {
					game.ach.achiev16 = lista[16];
				}
				if (i == 17) {
					game.ach.achiev17 = lista[17];
				}
				if (i == 18) {
					game.ach.achiev18 = lista[18];
				}
				if (i == 19) {
					game.ach.achiev19 = lista[19];
				}
				if (i == 20) {
					game.ach.achiev20 = lista[20];
				}
				if (i == 21) {
					game.ach.achiev21 = lista[21];
				}
				if (i == 22) {
					game.ach.achiev22 = lista[22];
				}
				if (i == 23) {
					game.ach.achiev23 = lista[23];
				}
				if (i == 24) {
					game.ach.achiev24 = lista[24];
				}
				if (i == 25) {
					game.ach.achiev25 = lista[25];
				}
				if (i == 26) {
					game.ach.achiev26 = lista[26];
				}
				if (i == 27) {
					game.ach.achiev27 = lista[27];
				}
				if (i == 28) {
					game.ach.achiev28 = lista[28];
				}
				if (i == 29) {
					game.ach.achiev29 = lista[29];
				}
				if (i == 30) {
					game.ach.achiev30 = lista[30];
				}
			}
		}
	}

	void saveSkills()
	{
		// 27 skill flags packed as a '0'/'1' string in this order, positions 0 to 26; loadSkills
		// reads position i into the matching static Skills field, so new skills must be added at
		// the end of both lists.
		List<bool> lista = new List<bool>();

		lista.Add(Skills._pointer1); // #0 
		lista.Add(Skills._pointer2);
		lista.Add(Skills._pointer3);
		lista.Add(Skills._pointer4);
		lista.Add(Skills._verichip);
		lista.Add(Skills._verichipPro); // #5

		lista.Add(Skills._carbon1);
		lista.Add(Skills._carbon2);
		lista.Add(Skills._primal1);
		lista.Add(Skills._primal2);
		lista.Add(Skills._orchard1);
		lista.Add(Skills._orchard2);// #11
		lista.Add(Skills._field1);
		lista.Add(Skills._field2);

		lista.Add(Skills._pModulo);
		lista.Add(Skills._pRasca);

		lista.Add(Skills._suerteViaje1);
		lista.Add(Skills._suerteViaje2); // #17
		lista.Add(Skills._suerteViaje3);
		lista.Add(Skills._tiempoViaje1);
		lista.Add(Skills._tiempoViaje2);
		lista.Add(Skills._tiempoViaje3);

		lista.Add(Skills._preciosConstruccion1);
		lista.Add(Skills._preciosConstruccion2); //#23
		lista.Add(Skills._preciosConstruccion3);
		lista.Add(Skills._tiempoViaje4);

		lista.Add(Skills._verichipGold);

		skills = string.Empty;

		foreach (bool val in lista)
		{
			if (val == true)
				skills = skills + "1";
			else
				skills = skills + "0";
		}

		PlayerPrefs.SetString("skills", skills);
		PlayerPrefs.Save();
	}

	void loadSkills()
	{
		if (PlayerPrefs.HasKey("skills"))
		{
			string cadena = PlayerPrefs.GetString("skills");

			List<bool> lista = new List<bool>();

			foreach (char ch in cadena) {
				if (ch == '0')
					lista.Add(false);
				else if (ch == '1')
					lista.Add(true);
			}

			// Positions past 26 match no branch and are ignored, and a shorter string leaves the
			// remaining skills as they were.
			int count = lista.Count;

			for (int i = 0; i < count; i++) {
				if (i == 0) {
					Skills._pointer1 = lista[0];
				}
				if (i == 1) {
					Skills._pointer2 = lista[1];
				}
				if (i == 2) {
					Skills._pointer3 = lista[2];
				}
				if (i == 3) {
					Skills._pointer4 = lista[3];
				}
				if (i == 4) {
					Skills._verichip = lista[4];
				}
				if (i == 5) {
					Skills._verichipPro = lista[5];
				}
				if (i == 6) {
					Skills._carbon1 = lista[6];
				}
				if (i == 7) {
					Skills._carbon2 = lista[7];
				}
				if (i == 8) {
					Skills._primal1 = lista[8];
				}
				if (i == 9) {
					Skills._primal2 = lista[9];
				}
				if (i == 10) {
					Skills._orchard1 = lista[10];
				}
				if (i == 11) {
					Skills._orchard2 = lista[11];
				}
				if (i == 12) {
					Skills._field1 = lista[12];
				}
				if (i == 13) {
					Skills._field2 = lista[13];
				}
				if (i == 14) {
					Skills._pModulo = lista[14];
				}
				if (i == 15) {
					Skills._pRasca = lista[15];
				}
				if (i == 16) {
					Skills._suerteViaje1 = lista[16];
				}
				if (i == 17) {
					Skills._suerteViaje2 = lista[17];
				}
				if (i == 18) {
					Skills._suerteViaje3 = lista[18];
				}
				if (i == 19) {
					Skills._tiempoViaje1 = lista[19];
				}
				if (i == 20) {
					Skills._tiempoViaje2 = lista[20];
				}
				if (i == 21) {
					Skills._tiempoViaje3 = lista[21];
				}
				if (i == 22) {
					Skills._preciosConstruccion1 = lista[22];
				}
				if (i == 23) {
					Skills._preciosConstruccion2 = lista[23];
				}
				if (i == 24) {
					Skills._preciosConstruccion3 = lista[24];
				}
				if (i == 25) {
					Skills._tiempoViaje4 = lista[25];
				}
				if (i == 26) {
					Skills._verichipGold = lista[26];
				}
			}

		}		
	}


	/// <summary>
	/// 8 research flags in this order, positions 0 to 7; loadResearch uses the same mapping, with
	/// the same rules for short strings and stray characters as achievements.
	/// </summary>
	void saveResearch()
	{
		List<bool> lista = new List<bool>();

		lista.Add(Investigacion._field); // #0
		lista.Add(Investigacion._rascacielos);
		lista.Add(Investigacion._spacetrip);
		lista.Add(Investigacion._hypertravel);
		lista.Add(Investigacion._war);
		lista.Add(Investigacion._derrick); // #5
		lista.Add(Investigacion._ruleta);
		lista.Add(Investigacion._destruir);
		
		research = string.Empty;

		foreach (bool val in lista)
		{
			if (val == true)
				research = research + "1";
			else
				research = research + "0";
		}

		PlayerPrefs.SetString("research", research);
		PlayerPrefs.Save();
	}

	void loadResearch()
	{
		if (PlayerPrefs.HasKey("research"))
		{
			string cadena = PlayerPrefs.GetString("research");
			
			List<bool> lista = new List<bool>();

			foreach (char ch in cadena) {
				if (ch == '0')
					lista.Add(false);
				else if (ch == '1')
					lista.Add(true);
			}

			for (int i = 0; i < lista.Count; i++) {
				if (i == 0) {
					Investigacion._field = lista[0];
				}
				if (i == 1) {
					Investigacion._rascacielos = lista[1];
				}
				if (i == 2) {
					Investigacion._spacetrip = lista[2];
				}
				if (i == 3) {
					Investigacion._hypertravel = lista[3];
				}
				if (i == 4) {
					Investigacion._war = lista[4];
				}
				if (i == 5) {
					Investigacion._derrick = lista[5];
				}
				if (i == 6) {
					Investigacion._ruleta = lista[6];
				}
				if (i == 7) {
					Investigacion._destruir = lista[7];
				}
			}
		}		
	}


	void saveJugador()
	{
		// 22 floats, positions 0 to 21. loadJugador reads them by fixed index, so changing this
		// order or count changes what every later position loads into.
		List<float> lista = new List<float>();

		lista.Add(game.carbono); // #0
		lista.Add(game.primalCores);
		lista.Add(game.oxigeno);
		lista.Add(game.comida);
		lista.Add(game.poblacionTotal);
		lista.Add(game.poblacionTrabajando); // #5
		lista.Add(game.poblacionMax);
		lista.Add(game.modulos);

		lista.Add(game.recolectoresCarbono);
		lista.Add(game.recolectoresPrimal);
		lista.Add(game.recolectoresOxigeno);
		lista.Add(game.huertas); // #11
		lista.Add(game.rascacielos);
		lista.Add(game.fields);

		lista.Add(game.nPersonasCarbono);
		lista.Add(game.nPersonasPrimal);
		lista.Add(game.nPersonasHuerta);
		lista.Add(game.nPersonasField);  // #17

		lista.Add(game.terraScore);
		lista.Add(game.uniqueObjects);

		lista.Add(game.nivel.nivel);
		lista.Add(game.nivel.XP);

		jugador = string.Empty;

		foreach (float val in lista)
		{
			// Every value, including the last, is followed by a comma, so two values 12.5 and 3
			// give "12.5,3," and splitting it yields an empty final element.
			jugador = jugador + val + ",";
		}

		PlayerPrefs.SetString("jugador", jugador);
		PlayerPrefs.Save();
	}

	void loadJugador()
	{
		if (PlayerPrefs.HasKey("jugador"))
		{
			string cadena = PlayerPrefs.GetString("jugador");

			// For a full save, this split gives 23 elements; the empty 23rd element is never read.
			string[] lista = cadena.Split(','); 

			// Fixed indexes instead of a loop: a string with fewer than 22 values throws
			// IndexOutOfRangeException partway through, after the earlier fields have already been
			// assigned.
			game.carbono = float.Parse(lista[0]);

			game.primalCores = float.Parse(lista[1]);
			game.oxigeno = float.Parse(lista[2]);
			game.comida = float.Parse(lista[3]);
			game.poblacionTotal = float.Parse(lista[4]);
			game.poblacionTrabajando = float.Parse(lista[5]);
			game.poblacionMax = float.Parse(lista[6]);
			game.modulos = float.Parse(lista[7]);

			game.recolectoresCarbono = float.Parse(lista[8]);
			game.recolectoresPrimal = float.Parse(lista[9]);
			game.recolectoresOxigeno = float.Parse(lista[10]);
			game.huertas = float.Parse(lista[11]);
			game.rascacielos = float.Parse(lista[12]);
			game.fields = float.Parse(lista[13]);

			game.nPersonasCarbono = float.Parse(lista[14]);
			game.nPersonasPrimal = float.Parse(lista[15]);
			game.nPersonasHuerta = float.Parse(lista[16]);
			game.nPersonasField = float.Parse(lista[17]);

			game.terraScore = float.Parse(lista[18]);
			game.uniqueObjects = float.Parse(lista[19]);

			game.nivel.nivel = float.Parse(lista[20]);
			game.nivel.XP = float.Parse(lista[21]);

			// The XP requirement is recomputed from the level just loaded, before the XP value is
			// checked against it.
			game.nivel.calcularXpNeeded();

			// A stored XP above the requirement for the loaded level is dropped rather than kept.
			// For example, XP 500 with xpNeeded 400 becomes 0.
			if (game.nivel.XP > Nivel.xpNeeded)
				game.nivel.XP = 0;

			// Adds one XP point after every successful player load, so the level logic runs once
			// on the restored values.
			game.nivel.addXP(1);
		}

	}
	
	void saveArmy()
	{
		// 40 floats: 16 live army counts and stats, then the 11 level-0 and 11 level-1 Army
		// prices, then the two hangar prices at 38 and 39.
		List<float> lista = new List<float>();

		lista.Add(game.battleships); // #0
		lista.Add(game.battleshipAttack);
		lista.Add(game.battleshipArmor);
		lista.Add(game.motherships);
		lista.Add(game.mothershipArmor);
		lista.Add(game.mothershipsCapacity); // #5
		lista.Add(game.mothershipsCapacityFilled);
		lista.Add(game.tanks);
		lista.Add(game.tankAttack);
		lista.Add(game.tankArmor);
		lista.Add(game.soldiers);
		lista.Add(game.soldierAttack); // #11
		lista.Add(game.soldierArmor);
		lista.Add(game.hangar);
		lista.Add(game.hangarCapacity);
		lista.Add(game.hangarCapacityFilled);

		lista.Add(Army.PRECIO_BATTLESHIP_0); // #16
		lista.Add(Army.PRECIO_ATTACK_BATTLESHIP_0);
		lista.Add(Army.PRECIO_ARMOR_BATTLESHIP_0);
		lista.Add(Army.PRECIO_MOTHERSHIP_0);
		lista.Add(Army.PRECIO_ARMOR_MOTHERSHIP_0);
		lista.Add(Army.PRECIO_TANK_0); // #21
		lista.Add(Army.PRECIO_ATTACK_TANK_0);
		lista.Add(Army.PRECIO_ARMOR_TANK_0);
		lista.Add(Army.PRECIO_SOLDIER_0);
		lista.Add(Army.PRECIO_ATTACK_SOLDIER_0);
		lista.Add(Army.PRECIO_ARMOR_SOLDIER_0);

		lista.Add(Army.PRECIO_BATTLESHIP_1); // #27 
		lista.Add(Army.PRECIO_ATTACK_BATTLESHIP_1);
		lista.Add(Army.PRECIO_ARMOR_BATTLESHIP_1);
		lista.Add(Army.PRECIO_MOTHERSHIP_1);
		lista.Add(Army.PRECIO_ARMOR_MOTHERSHIP_1);
		lista.Add(Army.PRECIO_TANK_1); // #32
		lista.Add(Army.PRECIO_ATTACK_TANK_1);
		lista.Add(Army.PRECIO_ARMOR_TANK_1);
		lista.Add(Army.PRECIO_SOLDIER_1);
		lista.Add(Army.PRECIO_ATTACK_SOLDIER_1);
		lista.Add(Army.PRECIO_ARMOR_SOLDIER_1);

		lista.Add(Globals.PRECIO_HANGAR_0); // #38,39
		lista.Add(Globals.PRECIO_HANGAR_1);
		
		armyString = string.Empty;

		foreach (float val in lista)
		{
			armyString = armyString + val + ",";
		}

		PlayerPrefs.SetString("army", armyString);
		PlayerPrefs.Save();
	}

	void loadArmy()
	{
		if (PlayerPrefs.HasKey("army"))
		{
			string cadena = PlayerPrefs.GetString("army");

			// A full save ends with a comma, so the split gives 41 elements, with an empty last
			// one.
			string[] lista = cadena.Split(','); 

			int count = lista.Length;

			// Stopping at count - 1 skips the trailing empty element, which float.Parse would
			// reject. For 41 elements the loop covers indexes 0 to 39. With a string that has no
			// trailing comma, the real last value would be skipped.
			for (int i = 0; i < count - 1; i++) {
				if (i == 0) {
					game.battleships = float.Parse(lista[0]);
				}
				if (i == 1) {
					game.battleshipAttack = float.Parse(lista[1]);
				}
				if (i == 2) {
					game.battleshipArmor = float.Parse(lista[2]);
				}
				if (i == 3) {
					game.motherships = float.Parse(lista[3]);
				}
				if (i == 4) {
					game.mothershipArmor = float.Parse(lista[4]);
				}
				if (i == 5) {
					game.mothershipsCapacity = float.Parse(lista[5]);
				}
				if (i == 6) {
					game.mothershipsCapacityFilled = float.Parse(lista[6]);
				}
				if (i == 7) {
					game.tanks = float.Parse(lista[7]);
				}
				if (i == 8) {
					game.tankAttack = float.Parse(lista[8]);
				}
				if (i == 9) {
					game.tankArmor = float.Parse(lista[9]);
				}
				if (i == 10) {
					game.soldiers = float.Parse(lista[10]);
				}
				if (i == 11) {
					game.soldierAttack = float.Parse(lista[11]);
				}
				if (i == 12) {
					game.soldierArmor = float.Parse(lista[12]);
				}
				if (i == 13) {
					game.hangar = float.Parse(lista[13]);
				}
				if (i == 14) {
					game.hangarCapacity = float.Parse(lista[14]);
				}
				if (i == 15) {
					game.hangarCapacityFilled = float.Parse(lista[15]);
				}
				if (i == 16) {
					Army.PRECIO_BATTLESHIP_0 = float.Parse(lista[16]);
				}
				if (i == 17) {
					Army.PRECIO_ATTACK_BATTLESHIP_0 = float.Parse(lista[17]);
				}
				if (i == 18) {
					Army.PRECIO_ARMOR_BATTLESHIP_0 = float.Parse(lista[18]);
				}
				if (i == 19) {
					Army.PRECIO_MOTHERSHIP_0 = float.Parse(lista[19]);
				}
				if (i == 20) {
					Army.PRECIO_ARMOR_MOTHERSHIP_0 = float.Parse(lista[20]);
				}
				if (i == 21) {
					Army.PRECIO_TANK_0 = float.Parse(lista[21]);
				}
				if (i == 22) {
					Army.PRECIO_ATTACK_TANK_0 = float.Parse(lista[22]);
				}
				if (i == 23) {
					Army.PRECIO_ARMOR_TANK_0 = float.Parse(lista[23]);
				}
				if (i == 24) {
					Army.PRECIO_SOLDIER_0 = float.Parse(lista[24]);
				}
				if (i == 25) {
					Army.PRECIO_ATTACK_SOLDIER_0 = float.Parse(lista[25]);
				}
				if (i == 26) {
					Army.PRECIO_ARMOR_SOLDIER_0 = float.Parse(lista[26]);
				}
				if (i == 27) {
					Army.PRECIO_BATTLESHIP_1 = float.Parse(lista[27]);
				}
				if (i == 28) {
					Army.PRECIO_ATTACK_BATTLESHIP_1 = float.Parse(lista[28]);
				}
				if (i == 29) {
					Army.PRECIO_ARMOR_BATTLESHIP_1 = float.Parse(lista[29]);
				}
				if (i == 30) {
					Army.PRECIO_MOTHERSHIP_1 = float.Parse(lista[30]);
				}
				if (i == 31) {
					Army.PRECIO_ARMOR_MOTHERSHIP_1 = float.Parse(lista[31]);
				}
				if (i == 32) {
					Army.PRECIO_TANK_1 = float.Parse(lista[32]);
				}
				if (i == 33) {
					Army.PRECIO_ATTACK_TANK_1 = float.Parse(lista[33]);
				}
				if (i == 34) {
					Army.PRECIO_ARMOR_TANK_1 = float.Parse(lista[34]);
				}
				if (i == 35) {
					Army.PRECIO_SOLDIER_1 = float.Parse(lista[35]);
				}
				if (i == 36) {
					Army.PRECIO_ATTACK_SOLDIER_1 = float.Parse(lista[36]);
				}
				if (i == 37) {
					Army.PRECIO_ARMOR_SOLDIER_1 = float.Parse(lista[37]);
				}
				if (i == 38) {
					Globals.PRECIO_HANGAR_0 = float.Parse(lista[38]);
				}
				if (i == 39) {
					Globals.PRECIO_HANGAR_1 = float.Parse(lista[39]);
				}
			}

			// Army texts and the main texts are refreshed here already, because the prices just
			// loaded feed what they show.
			game.army.actualizarTextos();

			game.escribirTextos();
		}		
	}

	void saveGlobales()
	{
		// 69 values, positions 0 to 68. The last one, PRECIO_BONUS5, is appended without a comma,
		// so the split gives exactly 69 elements with no empty tail, and loadGlobales can loop
		// over the whole array.
		string lista = string.Empty;

		lista = lista + Globals.MULT_CLICK + ",";  // #0
		lista = lista + Globals.SUMA_CARBONO + ",";
		lista = lista + Globals.SUMA_COMIDA + ",";
		lista = lista + Globals.AUTO_CARBONO + ",";
		lista = lista + Globals.AUTO_PRIMAL + ",";
		lista = lista + Globals.AUTO_OXIGENO + ",";
		lista = lista + Globals.AUTO_HUERTA + ",";
		lista = lista + Globals.AUTO_FIELD + ",";
		lista = lista + Globals.SUMA_PRODUCCION_TRABAJADOR + ",";
		lista = lista + Globals.COMIDA_PERSONA + ","; // #9

		lista = lista + Globals.MULT_GENERAL_PRODUCCION + ",";
		lista = lista + Globals.MULT_PRECIOS_CONSTRUCCION + ",";
		lista = lista + Globals.MULT_XP + ",";
		lista = lista + Globals.MULT_ARMY_COSTS + ",";
		lista = lista + Globals.MULT_COSTE_HYPER_TRAVEL + ",";
		lista = lista + Globals.MULT_COSTE_SPACETRIP + ",";

		lista = lista + Globals.MULT_PRODUCCION_SINT_CARBONO + ",";
		lista = lista + Globals.MULT_PRODUCCION_SINT_PRIMAL + ",";
		lista = lista + Globals.MULT_PRODUCCION_SINT_OXIGENO + ",";
		lista = lista + Globals.MULT_PRODUCCION_ORCHARD + ",";  // #19
		lista = lista + Globals.MULT_PRODUCCION_FIELD + ",";

		lista = lista + Globals.PRECIO_MODULO_0 + ",";
		lista = lista + Globals.PRECIO_MODULO_1 + ",";
		lista = lista + Globals.PRECIO_RASCACIELOS_0 + ",";
		lista = lista + Globals.PRECIO_RASCACIELOS_1 + ","; //#24     

		lista = lista + Globals.PRECIO_RECOLECTOR_CARBONO + ",";
		lista = lista + Globals.PRECIO_RECOLECTOR_PRIMAL + ",";
		lista = lista + Globals.PRECIO_RECOLECTOR_OXIGENO_0 + ",";
		lista = lista + Globals.PRECIO_RECOLECTOR_OXIGENO_1 + ",";
		lista = lista + Globals.PRECIO_HUERTA_0 + ",";	//#29
		lista = lista + Globals.PRECIO_HUERTA_1 + ",";
		lista = lista + Globals.PRECIO_FIELD_0 + ",";
		lista = lista + Globals.PRECIO_FIELD_1 + ",";
		// Booleans concatenate as "True" or "False", so this string mixes floats and booleans, and
		// loadGlobales parses each position with the type it expects.
		lista = lista + Globals.habilitadoDerrick + ",";
		lista = lista + Globals.PRECIO_VIAJE_ESPACIAL + ","; //34

		lista = lista + Globals.habilitadoSpacetrip + ",";
		lista = lista + Globals.SUERTE_VIAJE_ESPACIAL + ",";
		lista = lista + Globals.habilitadoHyperTravel + ",";
		lista = lista + Globals.PRECIO_HYPERTRAVEL_0 + ",";
		lista = lista + Globals.PRECIO_HYPERTRAVEL_1 + ",";
		lista = lista + Globals.habilitadoWar + ","; //40
		lista = lista + Globals.habilitadoField + ",";
		lista = lista + Globals.habilitadoRascacielos + ",";

		lista = lista + HyperTravel.PRECIO_BONUS0 + ",";
		lista = lista + HyperTravel.PRECIO_BONUS1 + ","; //44
		lista = lista + HyperTravel.PRECIO_BONUS2 + ",";
		lista = lista + HyperTravel.PRECIO_BONUS3 + ",";
		lista = lista + HyperTravel.PRECIO_BONUS4 + ",";

		lista = lista + Estadisticas.nClicks + ",";
		lista = lista + Estadisticas.CLICKED_CARBON + ","; //#49      
		lista = lista + Estadisticas.GATHERED_PRIMAL + ",";
		lista = lista + Estadisticas.CLICKED_FOOD + ",";
		lista = lista + Estadisticas.GATHERED_FOOD + ",";
		lista = lista + Estadisticas.TOTAL_BUILDINGS + ",";
		// PRECIO_VIAJE_ESPACIAL is written at position 34 and again here at position 54, so the
		// same value appears twice in each saved string.
		lista = lista + Globals.PRECIO_VIAJE_ESPACIAL + ",";
		lista = lista + Globals.PERSONAS_MODULO + ",";
		lista = lista + Globals.PERSONAS_RASCACIELOS + ",";
		lista = lista + SpaceTrip.PUNTOS_NECESARIOS + ",";
		lista = lista + Globals.habilitadoRuleta + ",";
		lista = lista + Globals.MULT_MODULO + ",";
		lista = lista + Globals.MULT_RASCACIELOS + ",";
		lista = lista + Globals.MULT_RECOLECTOR_CARBONO + ",";
		lista = lista + Globals.MULT_RECOLECTOR_PRIMAL + ",";
		lista = lista + Globals.MULT_RECOLECTOR_OXIGENO + ",";
		lista = lista + Globals.MULT_HUERTA + ",";
		lista = lista + Globals.MULT_FIELD + ",";
		lista = lista + Globals.MULT_HANGAR + ","; // #66
		lista = lista + game.planetasDestruidos + ",";

		lista += HyperTravel.PRECIO_BONUS5;

		PlayerPrefs.SetString("globales", lista);
		PlayerPrefs.Save();
	}

	void loadGlobales()
	{
		if (PlayerPrefs.HasKey("globales"))
		{
			string cadena = PlayerPrefs.GetString("globales");

			string[] lista = cadena.Split(','); 

			// Every position maps to a fixed field. Each element is parsed as the type of its
			// field, so an element that cannot be parsed as that type, or that is empty, throws
			// and stops the rest of the globals load.
			for (int i = 0; i < lista.Length; i++) {
				if (i == 0) {
					Globals.MULT_CLICK = float.Parse(lista[0]);
				}
				if (i == 1) {
					Globals.SUMA_CARBONO = float.Parse(lista[1]);
				}
				if (i == 2) {
					Globals.SUMA_COMIDA = float.Parse(lista[2]);
				}
				if (i == 3) {
					Globals.AUTO_CARBONO = float.Parse(lista[3]);
				}
				if (i == 4) {
					Globals.AUTO_PRIMAL = float.Parse(lista[4]);
				}
				if (i == 5) {
					Globals.AUTO_OXIGENO = float.Parse(lista[5]);
				}
				if (i == 6) {
					Globals.AUTO_HUERTA = float.Parse(lista[6]);
				}
				if (i == 7) {
					Globals.AUTO_FIELD = float.Parse(lista[7]);
				}
				if (i == 8) {
					Globals.SUMA_PRODUCCION_TRABAJADOR = float.Parse(lista[8]);
				}
				if (i == 9) {
					Globals.COMIDA_PERSONA = float.Parse(lista[9]);
				}
				if (i == 10) {
					Globals.MULT_GENERAL_PRODUCCION = float.Parse(lista[10]);
				}
				if (i == 11) {
					Globals.MULT_PRECIOS_CONSTRUCCION = float.Parse(lista[11]);
				}
				if (i == 12) {
					Globals.MULT_XP = float.Parse(lista[12]);
				}
				if (i == 13) {
					Globals.MULT_ARMY_COSTS = float.Parse(lista[13]);
				}
				if (i == 14) {
					Globals.MULT_COSTE_HYPER_TRAVEL = float.Parse(lista[14]);
				}
				if (i == 15) {
					Globals.MULT_COSTE_SPACETRIP = float.Parse(lista[15]);
				}
				if (i == 16) {
					Globals.MULT_PRODUCCION_SINT_CARBONO = float.Parse(lista[16]);
				}
				if (i == 17) {
					Globals.MULT_PRODUCCION_SINT_PRIMAL = float.Parse(lista[17]);
				}
				if (i == 18) {
					Globals.MULT_PRODUCCION_SINT_OXIGENO = float.Parse(lista[18]);
				}
				if (i == 19) {
					Globals.MULT_PRODUCCION_ORCHARD = float.Parse(lista[19]);
				}
				if (i == 20) {
					Globals.MULT_PRODUCCION_FIELD = float.Parse(lista[20]);
				}
				if (i == 21) {
					Globals.PRECIO_MODULO_0 = float.Parse(lista[21]);
				}
				if (i == 22) {
					Globals.PRECIO_MODULO_1 = float.Parse(lista[22]);
				}
				if (i == 23) {
					Globals.PRECIO_RASCACIELOS_0 = float.Parse(lista[23]);
				}
				if (i == 24) {
					Globals.PRECIO_RASCACIELOS_1 = float.Parse(lista[24]);
				}
				if (i == 25) {
					Globals.PRECIO_RECOLECTOR_CARBONO = float.Parse(lista[25]);
				}
				if (i == 26) {
					Globals.PRECIO_RECOLECTOR_PRIMAL = float.Parse(lista[26]);
				}
				if (i == 27) {
					Globals.PRECIO_RECOLECTOR_OXIGENO_0 = float.Parse(lista[27]);
				}
				if (i == 28) {
					Globals.PRECIO_RECOLECTOR_OXIGENO_1 = float.Parse(lista[28]);
				}
				if (i == 29) {
					Globals.PRECIO_HUERTA_0 = float.Parse(lista[29]);
				}
				if (i == 30) {
					Globals.PRECIO_HUERTA_1 = float.Parse(lista[30]);
				}
				if (i == 31) {
					Globals.PRECIO_FIELD_0 = float.Parse(lista[31]);
				}
				if (i == 32) {
					Globals.PRECIO_FIELD_1 = float.Parse(lista[32]);
				}
				if (i == 33) {
					// bool.Parse ignores case, so the "True" and "False" written by concatenation
					// read back directly.
					Globals.habilitadoDerrick = bool.Parse(lista[33]);
				}
				if (i == 34) {
					Globals.PRECIO_VIAJE_ESPACIAL = float.Parse(lista[34]);
				}
				if (i == 35) {
					Globals.habilitadoSpacetrip = bool.Parse(lista[35]);
				}
				if (i == 36) {
					Globals.SUERTE_VIAJE_ESPACIAL = float.Parse(lista[36]);
				}
				if (i == 37) {
					Globals.habilitadoHyperTravel = bool.Parse(lista[37]);
				}
				if (i == 38) {
					Globals.PRECIO_HYPERTRAVEL_0 = float.Parse(lista[38]);
				}
				if (i == 39) {
					Globals.PRECIO_HYPERTRAVEL_1 = float.Parse(lista[39]);
				}
				if (i == 40) {
					Globals.habilitadoWar = bool.Parse(lista[40]);
				}
				if (i == 41) {
					Globals.habilitadoField = bool.Parse(lista[41]);
				}
				if (i == 42) {
					Globals.habilitadoRascacielos = bool.Parse(lista[42]);
				}
				if (i == 43) {
					HyperTravel.PRECIO_BONUS0 = float.Parse(lista[43]);
				}
				if (i == 44) {
					HyperTravel.PRECIO_BONUS1 = float.Parse(lista[44]);
				}
				if (i == 45) {
					HyperTravel.PRECIO_BONUS2 = float.Parse(lista[45]);
				}
				if (i == 46) {
					HyperTravel.PRECIO_BONUS3 = float.Parse(lista[46]);
				}
				if (i == 47) {
					HyperTravel.PRECIO_BONUS4 = float.Parse(lista[47]);
				}
				if (i == 48) {
					Estadisticas.nClicks = float.Parse(lista[48]);
				}
				if (i == 49) {
					Estadisticas.CLICKED_CARBON = float.Parse(lista[49]);
				}
				if (i == 50) {
					Estadisticas.GATHERED_PRIMAL = float.Parse(lista[50]);
				}
				if (i == 51) {
					Estadisticas.CLICKED_FOOD = float.Parse(lista[51]);
				}
				if (i == 52) {
					Estadisticas.GATHERED_FOOD = float.Parse(lista[52]);
				}
				if (i == 53) {
					Estadisticas.TOTAL_BUILDINGS = float.Parse(lista[53]);
				}
				if (i == 54) {
					// The same field assigned at index 34 is assigned again here, so the value at
					// position 54 is the one that remains after loading.
					Globals.PRECIO_VIAJE_ESPACIAL = float.Parse(lista[54]);
				}
				if (i == 55) {
					Globals.PERSONAS_MODULO = float.Parse(lista[55]);
				}
				if (i == 56) {
					Globals.PERSONAS_RASCACIELOS = float.Parse(lista[56]);
				}
				if (i == 57) {
					SpaceTrip.PUNTOS_NECESARIOS = float.Parse(lista[57]);
				}
				if (i == 58) {
					Globals.habilitadoRuleta = bool.Parse(lista[58]);
				}
				if (i == 59) {
					Globals.MULT_MODULO = float.Parse(lista[59]);
				}
				if (i == 60) {
					Globals.MULT_RASCACIELOS = float.Parse(lista[60]);
				}
				if (i == 61) {
					Globals.MULT_RECOLECTOR_CARBONO = float.Parse(lista[61]);
				}
				if (i == 62) {
					Globals.MULT_RECOLECTOR_PRIMAL = float.Parse(lista[62]);
				}
				if (i == 63) {
					Globals.MULT_RECOLECTOR_OXIGENO = float.Parse(lista[63]);
				}
				if (i == 64) {
					Globals.MULT_HUERTA = float.Parse(lista[64]);
				}
				if (i == 65) {
					Globals.MULT_FIELD = float.Parse(lista[65]);
				}
				if (i == 66) {
					Globals.MULT_HANGAR = float.Parse(lista[66]);
				}
				if (i == 67) {
					game.planetasDestruidos = float.Parse(lista[67]);
				}
				if (i == 68) {
					HyperTravel.PRECIO_BONUS5 = float.Parse(lista[68]);
				}
			}
		}		
	}

	void savePlanetas()
	{
		// Five booleans, in the order of the planet fields, with no trailing comma, giving exactly
		// five elements when split.
		planetas = string.Empty;
		
		planetas = planetas + albertreen.conquered + ",";
		planetas = planetas + riux.conquered + ",";
		planetas = planetas + krongh.conquered + ",";
		planetas = planetas + xiurg.conquered + ",";
		planetas = planetas + xtarion.conquered; // #4

		PlayerPrefs.SetString("planetas", planetas);
		PlayerPrefs.Save();
	}

	void loadPlanetas()
	{
		if (PlayerPrefs.HasKey("planetas"))
		{
			string cadena = PlayerPrefs.GetString("planetas");

			string[] lista = cadena.Split(','); 

			for (int i = 0; i < lista.Length; i++) {
				if (i == 0) {
					albertreen.conquered = bool.Parse(lista[0]);
				}
				if (i == 1) {
					riux.conquered = bool.Parse(lista[1]);
				}
				if (i == 2) {
					krongh.conquered = bool.Parse(lista[2]);
				}
				if (i == 3) {
					xiurg.conquered = bool.Parse(lista[3]);
				}
				if (i == 4) {
					xtarion.conquered = bool.Parse(lista[4]);
				}
			}
		}		
	}

	void saveDerricks()
	{
		// Three production values followed by three Derricks prices, with no trailing comma;
		// loadDerricks reads positions 0 to 5 in the same order.
		derricks = string.Empty;
		derricks = derricks + game.derricks.produccion0 + ",";
		derricks = derricks + game.derricks.produccion1 + ",";
		derricks = derricks + game.derricks.produccion2 + ",";
		derricks = derricks + Derricks.PRECIO_DERRICK0 + ",";
		derricks = derricks + Derricks.PRECIO_DERRICK1 + ",";
		derricks += Derricks.PRECIO_DERRICK2;

		PlayerPrefs.SetString("derricks", derricks);
		PlayerPrefs.Save();
	}

	void loadDerricks()
	{
		if (PlayerPrefs.HasKey("derricks"))
		{
			string cadena = PlayerPrefs.GetString("derricks");

			string[] lista = cadena.Split(','); 

			for (int i = 0; i < lista.Length; i++) {
				if (i == 0) {
					game.derricks.produccion0 = float.Parse(lista[0]);
				}
				if (i == 1) {
					game.derricks.produccion1 = float.Parse(lista[1]);
				}
				if (i == 2) {
					game.derricks.produccion2 = float.Parse(lista[2]);
				}
				if (i == 3) {
					Derricks.PRECIO_DERRICK0 = float.Parse(lista[3]);
				}
				if (i == 4) {
					Derricks.PRECIO_DERRICK1 = float.Parse(lista[4]);
				}
				if (i == 5) {
					Derricks.PRECIO_DERRICK2 = float.Parse(lista[5]);
				}
			}	
			
			// Runs only when the key exists, after all six values parsed, so the derrick texts
			// show the loaded production and prices.
			game.derricks.actualizarTextos();		
		}		
	}

	void saveObjetos()
	{
		// Each object's texto is written followed by '#', so the texts themselves must not contain
		// '#' or they will be split into extra entries on load.
		List<Objetos.Objeto> lista = Objetos.objectList;

		objetos = string.Empty;

		foreach (Objetos.Objeto obj in lista)
		{
			objetos = objetos + obj.texto + "#";
		}

		PlayerPrefs.SetString("objetos", objetos);
		PlayerPrefs.Save();
	}

	// ESTE MÉTODO VA EN PÚBLICO PARA QUE PUEDA SER LLAMADO DESDE FUERA
	public void loadObjetos()
	{
		// btnObjetos must carry an Objetos component; crearObjetoGuardado is called on it once per
		// stored entry.
		Objetos componenteObjetos = btnObjetos.GetComponent<Objetos>();
		
		if (PlayerPrefs.HasKey("objetos"))
		{
			string cadena = PlayerPrefs.GetString("objetos");

			// Because every entry ends with '#', the last element of the split is an empty string,
			// and the loop below passes it to crearObjetoGuardado as well.
			string[] lista = cadena.Split('#'); 

			for (int i = 0; i < lista.Length; i++) {
				// Nothing here clears Objetos.objectList first; makeImport clears the list before
				// calling this method.
				componenteObjetos.crearObjetoGuardado(lista[i]);
			}
		}
	}

	void saveConfig()
	{
		// Stored as the concatenated sound and music flags, for example "True,False". Reading it
		// back is done by game.config.cargarValores, and this key is not part of the export code.
		PlayerPrefs.SetString("config", game.config.soundOn + "," + game.config.musicOn); 
		PlayerPrefs.Save();
	}

	void loadConfig()
	{
		game.config.cargarValores();
	}
	
	void saveTiempo()
	{
        // The "time" key read by loadTiempo and included in the export is written by game.utils.
        game.utils.saveTime();
	}
	
	void loadTiempo()
	{
		// The time load runs only when a "time" key is present.
		if (PlayerPrefs.HasKey("time"))
		{
			  game.utils.loadTime();
		}
	}

	/// <summary>
	/// Builds the export code and shows it in the export window, with the import button hidden.
	/// </summary>
	public void exportar()
	{
		// Reads what is already stored in PlayerPrefs, not live state, so the code reflects the
		// last SaveGame or import. The ten parts are joined with '$' in the order makeImport
		// expects: achievements, skills, research, jugador, army, globales, planetas, derricks,
		// objetos, time. The "config" and "yajugado" keys are not included.
		string cadena = PlayerPrefs.GetString("achievements") + '$' + PlayerPrefs.GetString("skills") + '$' + PlayerPrefs.GetString("research") + '$' + PlayerPrefs.GetString("jugador") + '$' + PlayerPrefs.GetString("army") + '$' + PlayerPrefs.GetString("globales") + '$' + PlayerPrefs.GetString("planetas") + '$' + PlayerPrefs.GetString("derricks") + '$' + PlayerPrefs.GetString("objetos") + '$' + PlayerPrefs.GetString("time");

		ventanaExport.SetActive(true);
		btnExport.SetActive(false);
		btnCerrarVentanaExport.SetActive(true);
		txtDescript.text = "Copy this and paste it into a text file.\n(Press CTRL + C(Now))\nThen paste it to a file in your computer.";

		string codigo = cifrar(cadena);
		
		// Focuses the input field before its text is set to the encrypted code.
		inputExport.Select();
		inputExport.text = codigo;
	}


	/// <summary>
	/// Opens the same window in import mode: the import button is shown and the field is emptied
	/// for the pasted code.
	/// </summary>
	public void importar()
	{
		ventanaExport.SetActive(true);
		btnExport.SetActive(true);
		btnCerrarVentanaExport.SetActive(true);
		txtDescript.text = "Paste your code with CTRL + V and click the import button.";
		inputExport.text = string.Empty;

	}

	/// <summary>
	/// Decrypts the pasted code, writes its ten parts back into the PlayerPrefs keys, then rebuilds
	/// game state from them.
	/// </summary>
	public void makeImport()
	{
		string codigo = inputExport.text;
		
		// An empty or non-Base64 field throws FormatException in descifrar, and text encrypted
		// with a different key fails there as well, before any PlayerPrefs key is touched.
		string cadena = descifrar(codigo);

		// Needs at least ten '$'-separated parts; with fewer, the indexing below throws after the
		// earlier keys have already been overwritten.
		string[] datos = cadena.Split('$');
		
		PlayerPrefs.SetString("achievements",datos[0]);
		PlayerPrefs.SetString("skills",datos[1]);
		PlayerPrefs.SetString("research",datos[2]);
		PlayerPrefs.SetString("jugador",datos[3]);
		PlayerPrefs.SetString("army",datos[4]);
		PlayerPrefs.SetString("globales",datos[5]);
		PlayerPrefs.SetString("planetas",datos[6]);
		PlayerPrefs.SetString("derricks",datos[7]);
		PlayerPrefs.SetString("objetos",datos[8]);
		PlayerPrefs.SetString("time",datos[9]);
		
		// LoadGame restores every section except objects, so the object list is emptied and then
		// rebuilt from the imported "objetos" string.
		LoadGame();
		Objetos.objectList.Clear();
		loadObjetos();

		// The window closes only after the import finishes; an exception above leaves it open.
		ventanaExport.SetActive(false);
		btnCerrarVentanaExport.SetActive(false);
	} 

	public void selectInputField()
	{
		inputExport.text = inputExport.text;
	}

    /// <summary>
    /// Encodes the text as UTF-8, encrypts it with TripleDES, and returns Base64 so the result can
    /// be copied as plain text. descifrar reverses each step with the same key derivation and
    /// settings.
    /// </summary>
    public string cifrar(string cadena)
    {
        byte[] key;
		byte[] encriptar = Encoding.UTF8.GetBytes(cadena);
		
        MD5CryptoServiceProvider mp = new MD5CryptoServiceProvider();
        // The key is the MD5 hash of claveCifrado, 16 bytes, which TripleDES accepts as a two-part
        // key. Changing claveCifrado makes every previously exported code undecryptable.
        key = mp.ComputeHash(Encoding.UTF8.GetBytes(claveCifrado));
        mp.Clear();

        TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
        tripleDES.Key = key;
        // Mode and padding must be identical in descifrar; PKCS7 pads the input to a whole number
        // of 8-byte blocks, so 20 input bytes become 24 encrypted bytes.
        tripleDES.Mode = CipherMode.ECB;
        tripleDES.Padding = PaddingMode.PKCS7;

        ICryptoTransform cr = tripleDES.CreateEncryptor();
        byte[] resultado = cr.TransformFinalBlock(encriptar, 0, encriptar.Length);

        tripleDES.Clear();
        // Base64 turns every 3 bytes into 4 characters; the 24 encrypted bytes from the example
        // above give a 32-character code.
        return System.Convert.ToBase64String(resultado, 0, resultado.Length);
    }

    /// <summary>
    /// Reverses cifrar: Base64 decoding, TripleDES decryption with the same MD5-derived key, ECB
    /// mode and PKCS7 padding, then UTF-8 decoding.
    /// </summary>
    public string descifrar(string cadena)
    {
        byte[] key;
		// Throws FormatException when the input is not valid Base64, such as a code truncated
		// while pasting.
		byte[] desencriptar  = System.Convert.FromBase64String(cadena);

        MD5CryptoServiceProvider mp = new MD5CryptoServiceProvider();
        key = mp.ComputeHash(Encoding.UTF8.GetBytes(claveCifrado));
        mp.Clear();

        TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
        tripleDES.Key = key;
        tripleDES.Mode = CipherMode.ECB;
        tripleDES.Padding = PaddingMode.PKCS7;

        ICryptoTransform cr = tripleDES.CreateDecryptor();

        // If the key differs or the data is damaged, the padding check usually fails here with a
        // CryptographicException, so no partial text is returned.
        byte[] resultado = cr.TransformFinalBlock(desencriptar, 0, desencriptar.Length);

        tripleDES.Clear();

        return Encoding.UTF8.GetString(resultado);
    }

	
}
