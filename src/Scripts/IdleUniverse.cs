/*
 * Runs the core loop of an idle resource game as a singleton MonoBehaviour that owns the resource,
 * building, population and army counters. Start gathers sibling components, resets every counter
 * and static multiplier, animates a loading bar, then loads the save. After loading, two endless
 * coroutines run: one ticks production, icon states and texts once per second, the other saves
 * every 30 seconds. Oxygen checks can start a coroutine that kills population one at a time until
 * oxygen rises again. Offline time, hard reset and the welcome-screen preference are handled
 * through PlayerPrefs and the SaveLoad component.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class IdleUniverse : MonoBehaviour {

	public Text txtDebug;

	public Canvas canvasUI;
	public Canvas canvasUniverse;
	public GameObject panel;

	public Events evnts;
	public Config config;
	public Sonido snd ;
	public Nivel nivel;
	public Army army;
	public Utils utils;
	public Skills skills;
	public Achievements ach;
	public UniverseMap universeMap;
	public Investigacion invest;
	public Derricks derricks;
	public MsgSystem msgSystem;

	// PANTALLA WELCOME
	public Toggle togglePantallWelcome;

	public Image lineaLoading;
	public GameObject loadingObject;

	/// <summary>
	/// Assigned in cargarPartida; until then it is null, which is why OnApplicationQuit checks it
	/// before saving.
	/// </summary>
	private SaveLoad partida;

	//BOTONES CERRAR PANTALLAS
	public GameObject btnCerrarpantallaWelcome;
	public GameObject btnCerrarpantallaBuild;
	public GameObject btnCerrarpantallaResearch;
	public GameObject btnCerrarpantallaSkills;
	public GameObject btnCerrarpantallaAchievements;
	public GameObject btnCerrarpantallaInfo;
	public GameObject btnCerrarpantallaArmy;
	public GameObject btnCerrarpantallaViaje;
	public GameObject btnCerrarPantallaHelp;
	public GameObject btnCerrarPantallaObjetos;
	public GameObject btnCerrarPantallaConfig;
	public GameObject btnCerrarPantallaHyper;
	public GameObject btnCerrarPantallaDerricks;
	public GameObject btnCerrarPantallaNews;
	public GameObject btnCerrarPantallaRuleta;
	public GameObject btnCerrarPantallaDestruir;
	public GameObject btnCerrarPantallaExport;

	public GameObject panelWarning;
	
	//VARIABLES
	public float carbono;
	public float primalCores;
	public float comida;
	public float oxigeno;
	/// <summary>
	/// Everyone alive, workers included; the idle count shown in the UI is poblacionTotal minus
	/// poblacionTrabajando.
	/// </summary>
	public float poblacionTotal;
	/// <summary>
	/// Kept equal to the sum of the four nPersonas counters: each worker death in matar_gente
	/// lowers its own counter, this one and poblacionTotal together.
	/// </summary>
	public float poblacionTrabajando;
	public float poblacionMax;
	public float nPersonasCarbono;
	public float nPersonasPrimal;
	public float nPersonasHuerta;
	public float nPersonasField;
	
	/// <summary>
	/// Recomputed on every one-second tick in generarRecursos and read by generarXP each frame, so
	/// XP follows the latest tick's rates.
	/// </summary>
	public float produccionCarbono;
	public float produccionPrimalCores;
	public float produccionComida;
	/// <summary>
	/// Can be negative, since it is the synthesizers' output minus what population and soldiers
	/// breathe; comprobarOxigeno reacts to its sign.
	/// </summary>
	public float produccionOxigeno;
	
	public float modulos;
	public float rascacielos;
	public float recolectoresCarbono;
	public float recolectoresPrimal;
	public float recolectoresOxigeno;
	public float huertas;
	public float fields;
	public float hangar;
	public float battleships;		public float battleshipAttack;		public float battleshipArmor;
	public float motherships;		public float mothershipArmor;		public float mothershipsCapacity;			public float mothershipsCapacityFilled;
	public float tanks;				public float tankAttack; 			public float tankArmor;
	public float soldiers;			public float soldierAttack; 		public float soldierArmor;
	public float hangarCapacity;	public float hangarCapacityFilled; 		

	//TEXTOS
	public Text txtCarbono;
	public Text txtPrimal;
	public Text txtComida;
	public Text txtPoblacion;
	public Text txtOxigeno;
	public Text txtPanelInfo;
	public Text txtNmodulos;
	public Text txtNrascacielos;
	public Text txtNrecolectorCarbono;
	public Text txtNrecolectorPrimal;
	public Text txtNrecolectorOxigeno;
	public Text txtNhuertas;
	public Text txtNfields;
	public Text txtNhangar;
	public Text txtTerraScore;
	public Text txtUniqueObjects;
	public Text txtPlanetasDestruidos;
	public Text txtNtrabajadoresSintCarbono;
	public Text txtNtrabajadoresSintPrimal;
	public Text txtNtrabajadoresHuerta;
	public Text txtNtrabajadoresField;
	public Text txtHyperTravelTerraScore;
	public Text txtStats;

	public Button btnSpacetrip;
	public Button btnHyperTravel;
	public Button btnObjetos;
	public Button btnDerrick;

	public Text txtBattleships;
	public Text txtMotherships;
	public Text txtMothershipsCapacity;
	public Text txtTanks;
	public Text txtSoldiers;
	public Text txtHangarCapacity;

	//PANTALLAS
	public GameObject pantallaBuild;
	public GameObject pantallaResearch;
	public GameObject pantallaAchievments;
	public GameObject pantallaInfo;
	public GameObject pantallaSkills;
	public GameObject pantallaObjetos;
	public GameObject pantallaArmy;
	public GameObject pantallaHelp;
	public GameObject pantallaWelcome;
	public GameObject pantallaConfig;
	public GameObject pantallaHyper;
	public GameObject pantallaDerricks;
	public GameObject pantallaNews;
	public GameObject pantallaRuleta;
	public GameObject pantallaDestruir;
	public GameObject pantallaExport;

	//ICONOS
	public Button iconoEdificioField;
	public Button iconoAddField;
	public Button iconoRemoveField;
	public Button iconoEdificioRascacielos;
	public Button iconoUniverseScreen;
	public Button iconoArmy;
	public Button iconoHangar;
	public Button iconoDerricks;
	public Button iconoRuleta;
	public Button iconoDestruirPlaneta;

	//BORRAR PARTIDA
	public Text txtBorrarPartida;
	/// <summary>
	/// While true, Update polls the keyboard every frame through confirmarBorrarPartida; set by
	/// borrarPartida and cleared by either confirm or cancel.
	/// </summary>
	public bool esperandoBorrar = false;

	//VARIABLES ESTATICAS
	public float terraScore;
	public float uniqueObjects;
	public float planetasDestruidos;

	//AVISOS OXIGENO
	public bool yaAvisadoProdOxigeno = false;
	public bool yaAvisadoOxigeno = false;
	/// <summary>
	/// Guards matar_gente so that only one copy runs; set when oxygen drops below 1, cleared when
	/// it rises above 1.
	/// </summary>
	public bool matando_gente = false;

	/// <summary>
	/// Set in Awake so other components can reach this instance from their own Start, which runs
	/// after every Awake.
	/// </summary>
	public static IdleUniverse idleUniverse; //SINGLETON

	void Awake()
	{
		// Assigned before any Start runs; a second instance would overwrite it.
		idleUniverse = this;
	}

	/// <summary>
	/// Components are fetched first because reset calls into army, skills, invest, derricks and
	/// nivel; reset must come before loading so that a save only overwrites fresh defaults.
	/// </summary>
	void Start() 
	{
		evnts = GetComponent<Events>();
		config = GetComponent<Config>();
		snd = GetComponent<Sonido> ();
		nivel = GetComponent<Nivel> ();
		army = GetComponent<Army> ();
		utils = GetComponent<Utils> ();
		ach = GetComponent<Achievements> ();
		skills = GetComponent<Skills> ();
		invest = GetComponent<Investigacion> ();
		derricks = GetComponent<Derricks> ();
		// The only reference found by scene object name, so renaming the UniverseMap object breaks
		// this lookup.
		universeMap = GameObject.Find ("UniverseMap").GetComponent<UniverseMap>();
		msgSystem = GetComponent<MsgSystem> ();
	
		reset ();
		StartCoroutine("comenzarCargaPartida");
		
	}

	/// <summary>
	/// The bar grows by 1.3 units of x-scale per second of frame time, so from zero it fills in
	/// about 0.77 seconds; the yield comes first so each step uses that frame's deltaTime.
	/// </summary>
	IEnumerator comenzarCargaPartida()
	{
		while (lineaLoading.rectTransform.localScale.x < 1f) 
		{
			yield return null;
			Vector2 tam = new Vector2(lineaLoading.rectTransform.localScale.x+Time.deltaTime*1.3f,lineaLoading.rectTransform.localScale.y);
			lineaLoading.rectTransform.localScale = tam;
		}
		
		// The loading screen is destroyed only after the bar reaches full width, then loading of
		// the saved game begins.
		Destroy (loadingObject);

		StartCoroutine ("cargar");
	}

	/// <summary>
	/// Order matters: the save must be loaded before icons and texts are drawn from it, and the
	/// timers start last so the first tick and first autosave see loaded values.
	/// </summary>
	void cargar()
	{
		cargarPartida ();
		actualizarIconos ();
		escribirTextos ();

		StartCoroutine (eventos ());
		StartCoroutine ("guardarPartida");
	}

	void Update()
	{
		// Called every frame so XP accrues smoothly; generarXP scales by Time.deltaTime, which
		// makes the rate per second.
		generarXP ();

		if (esperandoBorrar)
		{
			confirmarBorrarPartida();
		}

		//DEBUG
		txtDebug.text = "Produccion: " + Globals.MULT_GENERAL_PRODUCCION.ToString("F2") + "\nXP: " +Globals.MULT_XP.ToString("F2")+
						"\nConstruccion: " + Globals.MULT_PRECIOS_CONSTRUCCION.ToString("F2") +
						"\nArmy: " + Globals.MULT_ARMY_COSTS.ToString("F2") +
						"\nHyper y Space: "+ Globals.MULT_COSTE_HYPER_TRAVEL.ToString("F2") + ", "+ Globals.MULT_COSTE_SPACETRIP.ToString("F2");
	}

	/// <summary>
	/// One-second game tick: production is applied before icons and texts so the UI shows the new
	/// totals; the loop never ends and stops only with the object.
	/// </summary>
	IEnumerator eventos()
	{
		while (true)
		{
			yield return new WaitForSeconds(1f);
			generarRecursos();
			actualizarIconos(); 
			escribirTextos();
		}

		
	}

	/// <summary>
	/// Each rate is amount per tick, the product of building count, per-building multiplier,
	/// workers times SUMA_PRODUCCION_TRABAJADOR, automation factor and the general multiplier; any
	/// zero factor, such as no workers assigned, gives zero. Example: 2 carbon synthesizers, 3
	/// workers, SUMA 0.5 and all other factors 1 give 2*1*(3*0.5)*1*1 = 3 carbon per tick.
	/// </summary>
	private void generarRecursos()
	{
		produccionCarbono = recolectoresCarbono * Globals.MULT_PRODUCCION_SINT_CARBONO * (nPersonasCarbono*Globals.SUMA_PRODUCCION_TRABAJADOR)  * Globals.AUTO_CARBONO * Globals.MULT_GENERAL_PRODUCCION ;
		carbono += produccionCarbono;

		produccionPrimalCores = recolectoresPrimal * Globals.MULT_PRODUCCION_SINT_PRIMAL * (nPersonasPrimal*Globals.SUMA_PRODUCCION_TRABAJADOR) * Globals.AUTO_PRIMAL * Globals.MULT_GENERAL_PRODUCCION ;
		primalCores += produccionPrimalCores ;
		// Only primal cores and food feed the gathered statistics; carbon and oxygen production
		// are not counted here.
		Estadisticas.GATHERED_PRIMAL += produccionPrimalCores;

		// Food sums two independent terms, orchards with their workers and fields with theirs, so
		// either source alone still produces.
		produccionComida = huertas * Globals.MULT_PRODUCCION_ORCHARD * (nPersonasHuerta*Globals.SUMA_PRODUCCION_TRABAJADOR) *  Globals.AUTO_HUERTA * Globals.MULT_GENERAL_PRODUCCION + fields * Globals.MULT_PRODUCCION_FIELD * (nPersonasField*Globals.SUMA_PRODUCCION_TRABAJADOR) * Globals.AUTO_FIELD * Globals.MULT_GENERAL_PRODUCCION ;
		comida += produccionComida ;
		Estadisticas.GATHERED_FOOD += produccionComida;

		// Oxygen has no worker factor: synthesizer output minus OXIGENO_PERSONA for each person
		// and each soldier. Example: 4 synthesizers at multiplier 1.3 with AUTO 1 give 5.2; 10
		// people and 2 soldiers at 0.5 each use 6, leaving -0.8 per tick.
		produccionOxigeno = recolectoresOxigeno * Globals.MULT_PRODUCCION_SINT_OXIGENO * Globals.AUTO_OXIGENO - poblacionTotal * Globals.OXIGENO_PERSONA -soldiers*Globals.OXIGENO_PERSONA;
		oxigeno += produccionOxigeno ;

		// Runs after oxygen is updated so warnings and the death coroutine react to this tick's
		// value.
		comprobarOxigeno ();
	}

	/// <summary>
	/// Credits resources for time away using the same formulas as generarRecursos, with each
	/// per-second rate multiplied by minutes times 60.
	/// </summary>
	public void generarRecursosOffline(double minutosOff)
	{

		string msg;

		double minutosContados = minutosOff;

		// Credit is capped at 720 minutes, 12 hours; the message still reports the real minutes.
		// Example: a rate of 3 per second over 800 minutes credits 3*720*60 = 129600.
		if (minutosContados > 720) {
			minutosContados = 720;
		}
		// A negative elapsed time wipes resources, buildings and population and leaves
		// poblacionMax at 5 and food at 100, keeping oxygen and the army.
		if(minutosOff < 0)
		{
			msg = "Oh, so you have been cheating. Well, you lose all your resources, buildings and population. Sorry.";

			carbono = 0;
			primalCores = 0;
			comida = 100;
			huertas = 0;
			fields = 0;
			rascacielos = 0;
			modulos = 0;
			recolectoresCarbono = 0;
			recolectoresPrimal = 0;
			huertas = 0;
			fields = 0;
		
			nPersonasCarbono = 0;
			nPersonasPrimal = 0;
			nPersonasHuerta = 0;
			nPersonasField = 0;

			poblacionMax = 5;
			poblacionTotal = 0;
			poblacionTrabajando = 0;
		}
		else
		{
			// Rates are recomputed here because this runs before the first tick has set them after
			// loading.
			produccionCarbono = recolectoresCarbono * Globals.MULT_PRODUCCION_SINT_CARBONO * (nPersonasCarbono*Globals.SUMA_PRODUCCION_TRABAJADOR)  * Globals.AUTO_CARBONO * Globals.MULT_GENERAL_PRODUCCION ;
			produccionPrimalCores = recolectoresPrimal * Globals.MULT_PRODUCCION_SINT_PRIMAL * (nPersonasPrimal*Globals.SUMA_PRODUCCION_TRABAJADOR) * Globals.AUTO_PRIMAL * Globals.MULT_GENERAL_PRODUCCION ;
			produccionComida = huertas * Globals.MULT_PRODUCCION_ORCHARD * (nPersonasHuerta*Globals.SUMA_PRODUCCION_TRABAJADOR) *  Globals.AUTO_HUERTA * Globals.MULT_GENERAL_PRODUCCION + fields * Globals.MULT_PRODUCCION_FIELD * (nPersonasField*Globals.SUMA_PRODUCCION_TRABAJADOR) * Globals.AUTO_FIELD * Globals.MULT_GENERAL_PRODUCCION ;
			produccionOxigeno = recolectoresOxigeno * Globals.MULT_PRODUCCION_SINT_OXIGENO * Globals.AUTO_OXIGENO - poblacionTotal * Globals.OXIGENO_PERSONA -soldiers*Globals.OXIGENO_PERSONA;
			
			float ganarCarbono = (float)(produccionCarbono * minutosContados * 60);
			float ganarPrimal = (float)(produccionPrimalCores * minutosContados * 60) ;
			float ganarComida = (float)(produccionComida * minutosContados * 60);
			// Negative oxygen production over the time away can drive oxygen far below zero.
			float ganarOxigeno = (float)(produccionOxigeno * minutosContados * 60);
			
			carbono +=  ganarCarbono;
			primalCores +=  ganarPrimal;
			Estadisticas.GATHERED_PRIMAL += ganarPrimal;
			comida +=  ganarComida;
			Estadisticas.GATHERED_FOOD += ganarComida;
			oxigeno +=  ganarOxigeno;

			// Oxygen below 1 is raised to 2, so the comprobarOxigeno call at the end sees a value
			// above 1 and neither starts matar_gente nor leaves a running one going.
			if(oxigeno<1)
			{
				oxigeno = 2;
			}

			msg = "While you were offline your workers produced:\n\n" 	+ Utils.representarNumero(ganarCarbono) + " Carbon.\n"
																		+ Utils.representarNumero(ganarPrimal) + " Primal Cores.\n"
																		+ Utils.representarNumero(ganarComida) + " Food.\n"
																		+ Utils.representarNumero(ganarOxigeno) + " Oxygen.\n"											
																		+ "\nYou were offline for " + Utils.representarNumero((float)minutosOff) + " minutes." ;
		}

		// The warning panel is cloned at the template's local position and parented to the main
		// panel with worldPositionStays false, so it keeps that layout position.
		GameObject warning = Instantiate(panelWarning, panelWarning.GetComponent<RectTransform>().localPosition, Quaternion.identity) as GameObject;
		warning.transform.SetParent(panel.transform, false);
		warning.GetComponent<Warning>().texto.text = msg;

		comprobarOxigeno ();

	}

	/// <summary>
	/// Shared by the tick and offline paths; order matters because the clamp to zero precedes the
	/// death checks.
	/// </summary>
	void comprobarOxigeno()
	{
		if (produccionOxigeno < 0 && !yaAvisadoProdOxigeno) 
		{
			GameObject warning = Instantiate (panelWarning, panelWarning.GetComponent<RectTransform> ().localPosition, Quaternion.identity) as GameObject;
			warning.transform.SetParent (panel.transform, false);
			warning.GetComponent<Warning>().texto.text  = Warning.WARNING_OXYGEN_PRODUCTION;
			yaAvisadoProdOxigeno = true;
		}

		if (oxigeno <= 0 && !yaAvisadoOxigeno) 
		{
			yaAvisadoOxigeno = true;

			GameObject warning2 = Instantiate (panelWarning, panelWarning.GetComponent<RectTransform> ().localPosition, Quaternion.identity) as GameObject;
			warning2.transform.SetParent (panel.transform, false);
			warning2.GetComponent<Warning> ().texto.text = Warning.WARNING_OXYGEN;
		}

		// Clamping to zero stops a deficit building up, so oxygen recovers as soon as production
		// turns positive.
		if (oxigeno < 0) 
		{
			oxigeno = 0;
		}

		// Hysteresis: deaths start below 1 and stop above 1; at exactly 1 the current state is
		// kept. Starting and stopping by string name are paired, as StopCoroutine with a name only
		// stops coroutines started with that name.
		if (oxigeno < 1 && !matando_gente) 
		{
			snd.playSound("alarm");
			StartCoroutine("matar_gente");
			matando_gente = true;
		}
		if (oxigeno > 1 && matando_gente) 
		{
			StopCoroutine("matar_gente");
			matando_gente = false;
		}
	}

	/// <summary>
	/// Waits 10 seconds of grace, then removes one person every 5 seconds in a fixed order: idle
	/// people, then carbon, primal, orchard and field workers, then soldiers; each death logs an
	/// event and refreshes texts.
	/// </summary>
	IEnumerator matar_gente()
	{
		yield return new WaitForSeconds(10);
		while (true) 
		{
			// Idle people go first; lowering only poblacionTotal keeps poblacionTrabajando
			// matching the worker counters.
			while(poblacionTotal - poblacionTrabajando > 0)
			{
				yield return new WaitForSeconds (5);
				poblacionTotal--;
				evnts.addEvent ("persondied");
				escribirTextos ();
			}

			while (nPersonasCarbono > 0) 
			{
				yield return new WaitForSeconds (5);
				nPersonasCarbono--;
				// A worker death lowers its group, the working count and the total together, so
				// the idle count shown stays the same.
				poblacionTrabajando--;
				poblacionTotal--;
				evnts.addEvent ("workerdied");
				escribirTextos ();
			}

			while (nPersonasPrimal > 0) 
			{
				yield return new WaitForSeconds (5);
				nPersonasPrimal--;
				poblacionTrabajando--;
				poblacionTotal--;
				evnts.addEvent ("workerdied");
				escribirTextos ();
			}

			while (nPersonasHuerta > 0) 
			{
				yield return new WaitForSeconds (5);
				nPersonasHuerta--;
				poblacionTrabajando--;
				poblacionTotal--;
				evnts.addEvent ("workerdied");
				escribirTextos ();
			}

			while (nPersonasField > 0) 
			{
				yield return new WaitForSeconds (5);
				nPersonasField--;
				poblacionTrabajando--;
				poblacionTotal--;
				evnts.addEvent ("workerdied");
				escribirTextos ();
			}

			// Soldiers are not part of poblacionTotal, so only their own counter drops.
			while (soldiers > 0) 
			{
				yield return new WaitForSeconds (5);
				soldiers--;
				evnts.addEvent ("soldierdied");
				escribirTextos ();
			}
			// Every soldier is gone by this point, so this check ends the coroutine after one pass
			// through the groups.
			if (soldiers < 1)
				break;
		}
	}

	/// <summary>
	/// XP per second is the sum of the production rates times XP_AUTO_RESOURCE; oxygen is left out
	/// when its rate is zero or negative, so a deficit never reduces XP.
	/// </summary>
	void generarXP()
	{
		if (produccionOxigeno > 0 )
		{
			nivel.addXP((produccionCarbono + produccionPrimalCores + produccionComida + produccionOxigeno) * nivel.XP_AUTO_RESOURCE * Time.deltaTime);
		}else{
			nivel.addXP((produccionCarbono + produccionPrimalCores + produccionComida) * nivel.XP_AUTO_RESOURCE * Time.deltaTime);
		}
		
	}

	/// <summary>
	/// Restores every counter, static price, multiplier, skill, research flag and statistic to
	/// starting values and closes every screen; terraScore, uniqueObjects, planetasDestruidos and
	/// several cost multipliers are left as they are and cleared only by a hard reset.
	/// </summary>
	public void reset()
	{   
		// Only hides the welcome screen when the preference is 1; it never reactivates it.
		if (PlayerPrefs.HasKey ("ventanawelcome") && PlayerPrefs.GetInt ("ventanawelcome") == 1) 
		{
			pantallaWelcome.SetActive(false);
		}
		
		carbono = Globals.CANTIDAD_INICIAL_CARBONO;
		primalCores = Globals.CANTIDAD_INICIAL_PRIMAL;
		oxigeno = Globals.CANTIDAD_INICIAL_OXIGENO;
		comida = Globals.CANTIDAD_INICIAL_COMIDA;
		poblacionTotal = Globals.CANTIDAD_INICIAL_POBLACION;
		poblacionMax = Globals.POBLACION_MAXIMA_INICIAL;
		poblacionTrabajando = 0;
		modulos = Globals.CANTIDAD_INICIAL_MODULOS;
		rascacielos = Globals.CANTIDAD_INICIAL_RASCACIELOS;
		recolectoresCarbono = Globals.CANTIDAD_INICIAL_SINTCARBONO;
		recolectoresPrimal = Globals.CANTIDAD_INICIAL_SINTPRIMAL;
		recolectoresOxigeno = Globals.CANTIDAD_INICIAL_SINTOXIGENO;
		huertas = Globals.CANTIDAD_INICIAL_HUERTAS;
		fields = Globals.CANTIDAD_INICIAL_FIELDS;

		produccionComida = 0;
		produccionCarbono = 0;
		produccionPrimalCores = 0;
		produccionOxigeno = 0;


		//ARMY
		battleships = 0; 				battleshipAttack	= 0;		battleshipArmor = 0;
		motherships = 0; 				mothershipArmor		= 0;			mothershipsCapacity = 0;	mothershipsCapacityFilled = 0;
		tanks = 0;						tankAttack			= 0;				tankArmor = 0;
		soldiers = 0;					soldierAttack		= 0;			soldierArmor = 0;
		hangar = 0;						hangarCapacity = 0;									hangarCapacityFilled = 0;

		//trabajadores sintetizadores
		nPersonasCarbono = 0;
		nPersonasPrimal = 0;
		nPersonasHuerta = 0;
		nPersonasField = 0;

		matando_gente = false;
		// Any running death coroutine is stopped together with the flag, so a fresh game starts
		// without losses.
		StopCoroutine("matar_gente");

		//Pantallas
		pantallaAchievments.SetActive(false);
		pantallaArmy.SetActive(false);
		pantallaBuild.SetActive(false);
		pantallaConfig.SetActive(false);
		pantallaHelp.SetActive(false);
		pantallaHyper.SetActive(false);
		pantallaInfo.SetActive(false);
		pantallaObjetos.SetActive(false);
		pantallaResearch.SetActive(false);
		pantallaSkills.SetActive(false);
		pantallaDerricks.SetActive(false);
		pantallaNews.SetActive(false);
		pantallaRuleta.SetActive(false);
		pantallaExport.SetActive(false);

		// pantallaDestruir and pantallaWelcome are not closed here; only the destroy screen's
		// close button is hidden.
		btnCerrarPantallaDestruir.SetActive(false);
		btnCerrarpantallaAchievements.SetActive(false);
		btnCerrarpantallaArmy.SetActive(false);
		btnCerrarpantallaBuild.SetActive(false);
		btnCerrarPantallaConfig.SetActive(false);
		btnCerrarPantallaHelp.SetActive(false);
		btnCerrarPantallaHyper.SetActive(false);
		btnCerrarpantallaInfo.SetActive(false);
		btnCerrarPantallaObjetos.SetActive(false);
		btnCerrarpantallaResearch.SetActive(false);
		btnCerrarpantallaSkills.SetActive(false);
		btnCerrarpantallaViaje.SetActive(false);
		btnCerrarPantallaDerricks.SetActive(false);
		btnCerrarPantallaNews.SetActive(false);
		btnCerrarPantallaRuleta.SetActive(false);
		btnCerrarPantallaExport.SetActive(false);

		Globals.habilitadoWar = false;
		Globals.habilitadoSpacetrip = false;
		Globals.habilitadoField = false;
		Globals.habilitadoRascacielos = false;
		Globals.habilitadoDerrick = false;
		Globals.habilitadoRuleta = false;
		Globals.habilitadoHyperTravel = false;
		Globals.habilitadoDestruirPlaneta = false;

		//MULTIPLICADORES
		Globals.MULT_PRECIOS_CONSTRUCCION = 1f;
		// The other global cost multipliers are not reset here; confirmarBorrarPartida resets them
		// after calling reset.
		Globals.MULT_CLICK = 1f;

		//PRECIOS
		Globals.PRECIO_FIELD_0 = Globals.PRECIO_FIELD_INICIAL_0;
		Globals.PRECIO_FIELD_1 = Globals.PRECIO_FIELD_INICIAL_1;
		Globals.PRECIO_HUERTA_0 = Globals.PRECIO_HUERTA_INICIAL_0;
		Globals.PRECIO_HUERTA_1 = Globals.PRECIO_HUERTA_INICIAL_1;
		Globals.PRECIO_MODULO_0 = Globals.PRECIO_MODULO_INICIAL_0;
		Globals.PRECIO_MODULO_1 = Globals.PRECIO_MODULO_INICIAL_1;
		Globals.PRECIO_RASCACIELOS_0 = Globals.PRECIO_RASCACIELOS_INICIAL_0;
		Globals.PRECIO_RASCACIELOS_1 = Globals.PRECIO_RASCACIELOS_INICIAL_1;
		Globals.PRECIO_RECOLECTOR_CARBONO = Globals.PRECIO_RECOLECTOR_CARBONO_INICIAL;
		Globals.PRECIO_RECOLECTOR_PRIMAL = Globals.PRECIO_RECOLECTOR_PRIMAL_INICIAL;
		Globals.PRECIO_RECOLECTOR_OXIGENO_0 = Globals.PRECIO_RECOLECTOR_OXIGENO_INICIAL_0;
		Globals.PRECIO_RECOLECTOR_OXIGENO_1 = Globals.PRECIO_RECOLECTOR_OXIGENO_INICIAL_1;

		//PERSONAS
		Globals.COMIDA_PERSONA = Globals.COMIDA_NUEVA_PERSONA;
		Globals.PERSONAS_MODULO = 3f;
		Globals.PERSONAS_RASCACIELOS = 20f;

		//AUTOMATIZACION
		Globals.AUTO_CARBONO = Globals.AUTO_CARBONO_INICIAL;
		Globals.AUTO_PRIMAL = Globals.AUTO_PRIMAL_INICIAL;
		Globals.AUTO_OXIGENO = Globals.AUTO_OXIGENO_INICIAL;
		Globals.AUTO_HUERTA = Globals.AUTO_HUERTA_INICIAL;
		Globals.AUTO_FIELD = Globals.AUTO_FIELD_INICIAL;

		//PRODUCCION
		Globals.MULT_GENERAL_PRODUCCION = 1f;

		Globals.MULT_PRODUCCION_SINT_CARBONO = 1f;
		Globals.MULT_PRODUCCION_SINT_PRIMAL = 1;
		Globals.MULT_PRODUCCION_SINT_OXIGENO = 1.3f;
		Globals.MULT_PRODUCCION_ORCHARD = 1;
		Globals.MULT_PRODUCCION_FIELD = 1;
		Globals.MULT_PRIMAL_CORE = 1.08f;
		Globals.MULT_MODULO = 1.06f;
		Globals.MULT_RASCACIELOS = 2;
		Globals.MULT_RECOLECTOR_CARBONO = 1.04f;
		Globals.MULT_RECOLECTOR_PRIMAL = 1.05f;
		Globals.MULT_RECOLECTOR_OXIGENO = 1.05f;
		Globals.MULT_HUERTA = 1.1f;
		Globals.MULT_FIELD = 1.12f;
		Globals.MULT_PERSONA = 1.02f;
		Globals.MULT_HANGAR = 1.1f;

		//VIAJE ESPACIAL
		Globals.PRECIO_VIAJE_ESPACIAL = 200000f;
		Globals.SUERTE_VIAJE_ESPACIAL = 0.1f;
		SpaceTrip.PUNTOS_NECESARIOS = 250f;

		//ARMY
		Army.PRECIO_BATTLESHIP_0 = Army.PRECIO_INICIAL_BATTLESHIP_0;
		Army.PRECIO_MOTHERSHIP_0 = Army.PRECIO_INICIAL_MOTHERSHIP_0;
		Army.PRECIO_TANK_0 = Army.PRECIO_INICIAL_TANK_0;
		Army.PRECIO_SOLDIER_0 = Army.PRECIO_INICIAL_SOLDIER_0;
		Army.PRECIO_BATTLESHIP_1 = Army.PRECIO_INICIAL_BATTLESHIP_1;
		Army.PRECIO_MOTHERSHIP_1 = Army.PRECIO_INICIAL_MOTHERSHIP_1;
		Army.PRECIO_TANK_1 =  Army.PRECIO_INICIAL_TANK_1;
		Army.PRECIO_SOLDIER_1 = Army.PRECIO_INICIAL_SOLDIER_1;
		
		Globals.PRECIO_HANGAR_0 = Globals.PRECIO_HANGAR_INICIAL_0;
		Globals.PRECIO_HANGAR_1 = Globals.PRECIO_HANGAR_INICIAL_1;

		// Called after the army prices are restored so the army texts show the starting prices.
		army.actualizarTextos ();

		//SKILLS
		Skills._pointer1 = false;
		Skills._pointer2 = false;
		Skills._pointer3 = false;
		Skills._pointer4 = false;
		Skills._verichip = false;
		Skills._verichipPro = false;
		Skills._verichipGold = false;
		Skills._carbon1 = false;
		Skills._carbon2 = false;
		Skills._primal1 = false;
		Skills._primal2 = false;
		Skills._orchard1 = false;
		Skills._orchard2 = false;
		Skills._field1 = false;
		Skills._field2 = false;
		Skills._pModulo = false;
		Skills._pRasca = false;
		Skills._suerteViaje1 = false;
		Skills._suerteViaje2 = false;
		Skills._suerteViaje3 = false;
		Skills._tiempoViaje1 = false;
		Skills._tiempoViaje2 = false;
		Skills._tiempoViaje3 = false;
		Skills._tiempoViaje4 = false;
		Skills._preciosConstruccion1 = false;
		Skills._preciosConstruccion2 = false;
		Skills._preciosConstruccion3 = false;

		// Called after every skill flag is cleared so the check marks match the cleared state;
		// invest.colocarChecks below follows the same rule.
		skills.colocarChecks ();

		//INVESTIGACION
		Investigacion._field = false;
		Investigacion._rascacielos = false;
		Investigacion._spacetrip = false;
		Investigacion._hypertravel = false;
		Investigacion._war = false;
		Investigacion._derrick = false;
		Investigacion._ruleta = false;
		Investigacion._destruir = false;
		
		//INVESTIGANDO
		Investigacion._investigando_derrick = false;
		Investigacion._investigando_destruir = false;
		Investigacion._investigando_field = false;
		Investigacion._investigando_hypertravel = false;
		Investigacion._investigando_rascacielos = false;
		Investigacion._investigando_ruleta = false;
		Investigacion._investigando_spacetrip = false;
		Investigacion._investigando_war = false;

		invest.colocarChecks ();

		//Estadisticas
		Estadisticas.nClicks = 0;
		Estadisticas.CLICKED_CARBON = 0;
		Estadisticas.GATHERED_PRIMAL = 0;
		Estadisticas.CLICKED_FOOD = 0;
		Estadisticas.GATHERED_FOOD = 0;
		Estadisticas.TOTAL_BUILDINGS = 0;

		//HyperTravel
		HyperTravel.resetValues ();

		//Derricks
		derricks.produccion0 = 0;
		derricks.produccion1 = 0;
		derricks.produccion2 = 0;

		Derricks.PRECIO_DERRICK0 = Derricks.PRECIO_DERRICK_BASE;
		Derricks.PRECIO_DERRICK1 = Derricks.PRECIO_DERRICK_BASE;
		Derricks.PRECIO_DERRICK2 = Derricks.PRECIO_DERRICK_BASE;

		derricks.actualizarTextos ();

		// XP y niveles
		nivel.nivel = 1;
		nivel.XP = 1;
		nivel.XP_BASE_NECESARIA = 80;
		// Needed XP for level L is XP_BASE_NECESARIA*L*MULT_XP + L*MULT_XP*MULT_SUMADOR. Example:
		// at level 1 with MULT_XP 1 and MULT_SUMADOR 20 this is 80+20 = 100, and the bar below
		// starts at 1/100 because XP is 1.
		Nivel.xpNeeded = nivel.XP_BASE_NECESARIA * nivel.nivel * nivel.MULT_XP + nivel.nivel * nivel.MULT_XP * Nivel.MULT_SUMADOR;
		nivel.marcador.fillAmount = 1 / Nivel.xpNeeded;

		// Colores de los paneles y textos
		Globals.actualizarTextos ();


		// Texts are rewritten last so they show the values just restored.
		escribirTextos ();

	}

	/// <summary>
	/// Only arms the deletion; nothing is erased until the player presses X in a later frame.
	/// </summary>
	public void borrarPartida()
	{
		txtBorrarPartida.text = "Press X to HARD RESET. ESC to cancel.";
		esperandoBorrar = true;
	}

	/// <summary>
	/// Input.GetKey reads a held key, so each frame the X or Escape key is down counts; X first
	/// clears PlayerPrefs, then achievements and the game state, then the multipliers reset skips,
	/// then saves the blank state.
	/// </summary>
	void confirmarBorrarPartida()
	{
		if (Input.GetKey(KeyCode.X)) 
		{
			// Clearing PlayerPrefs first also removes the welcome preference, so the reset call
			// below no longer hides the welcome screen.
			PlayerPrefs.DeleteAll();

			borrarAchievements();
			reset();

			Globals.MULT_GENERAL_PRODUCCION = 1f;
			Globals.MULT_PRECIOS_CONSTRUCCION = 1f;
			Globals.MULT_XP = 1f;
			Globals.MULT_ARMY_COSTS = 1f;
			Globals.MULT_COSTE_HYPER_TRAVEL = 1f;
			Globals.MULT_COSTE_SPACETRIP = 1f;

			terraScore = 0;
			uniqueObjects = 0;
			planetasDestruidos = 0;
			Objetos.objectList.Clear();
			
			// Saving right away writes the blank state so the old progress is not reloaded on the
			// next start.
			partida.SaveGame();
			invest.colocarChecks();

			esperandoBorrar = false;
			txtBorrarPartida.text = "Delete Saved Game. All progress lost.";
		}
		// Checked after X, so if both keys are held the save is wiped and this branch only
		// restores the label.
		if (Input.GetKey(KeyCode.Escape)) 
		{
			esperandoBorrar = false;
			txtBorrarPartida.text = "Delete Saved Game. All progress lost.";
		}
	}

	/// <summary>
	/// Clears achievement flags 0 through 28, then has the achievements component refresh its
	/// panels to match.
	/// </summary>
	void borrarAchievements()
	{
		ach.achiev0 = false;ach.achiev1 = false;ach.achiev2 = false;ach.achiev3 = false;ach.achiev4 = false;ach.achiev5 = false;ach.achiev6 = false;ach.achiev7 = false;ach.achiev8 = false;
		ach.achiev9 = false;ach.achiev10 = false;ach.achiev11 = false;ach.achiev12 = false;ach.achiev13 = false;ach.achiev14 = false;ach.achiev15 = false;ach.achiev16 = false;ach.achiev17 = false;
		ach.achiev18 = false;ach.achiev19 = false;ach.achiev20 = false;ach.achiev21 = false;ach.achiev22 = false;ach.achiev23 = false;ach.achiev24 = false;ach.achiev25 = false;ach.achiev26 = false;
		ach.achiev27 = false;ach.achiev28 = false;

		ach.comprobarPaneles ();
	}

	/// <summary>
	/// Each feature button is clickable only when its research flag is set and the level
	/// requirement is met; space travel, hyper travel, roulette and planet destruction also require
	/// enough resources, scaled by their cost multipliers where shown.
	/// </summary>
	void actualizarIconos()
	{

		if (Globals.habilitadoField  && nivel.nivel >= Globals.NIVEL_NECESARIO_FIELD)
		{
			iconoEdificioField.interactable = true;
			iconoAddField.interactable = true;
			iconoRemoveField.interactable = true;
		}else{
			iconoEdificioField.interactable = false;
			iconoAddField.interactable = false;
			iconoRemoveField.interactable = false;
		}

		if (Globals.habilitadoRascacielos && nivel.nivel >= Globals.NIVEL_NECESARIO_RASCACIELOS) 
		{
			iconoEdificioRascacielos.interactable = true;
		} else {
			iconoEdificioRascacielos.interactable = false;
		}

		if (Globals.habilitadoSpacetrip && primalCores >= Globals.PRECIO_VIAJE_ESPACIAL * Globals.MULT_COSTE_SPACETRIP && nivel.nivel >= Globals.NIVEL_NECESARIO_VIAJE_ESPACIAL) 
		{
			btnSpacetrip.interactable = true;
		} else {
			btnSpacetrip.interactable = false;
		}

		if (nivel.nivel >= Globals.NIVEL_NECESARIO_HYPERTRAVEL && Globals.habilitadoHyperTravel && carbono >= Globals.PRECIO_HYPERTRAVEL_0 * Globals.MULT_COSTE_HYPER_TRAVEL && primalCores >= Globals.PRECIO_HYPERTRAVEL_1 * Globals.MULT_COSTE_HYPER_TRAVEL) 
		{
			btnHyperTravel.interactable = true;
		} else {
			btnHyperTravel.interactable = false;
		}

		if (nivel.nivel >= Globals.NIVEL_NECESARIO_WAR && Globals.habilitadoWar) 
		{
			iconoUniverseScreen.interactable = true;
		iconoArmy.interactable = true;
			
		} else {
			iconoUniverseScreen.interactable = false;
			iconoArmy.interactable = false;
			
		}

		if (nivel.nivel >= Globals.NIVEL_NECESARIO_DERRICK && Globals.habilitadoDerrick) 
		{
			btnDerrick.interactable = true;
		} else {
			btnDerrick.interactable = false;
		}

		// The hangar needs only the war level, not the war research flag.
		if (nivel.nivel >= Globals.NIVEL_NECESARIO_WAR )
		{
			iconoHangar.interactable = true;
		} else {
			iconoHangar.interactable = false;
		}

		if (nivel.nivel >= Globals.NIVEL_NECESARIO_DERRICK && Globals.habilitadoDerrick) 
		{
			iconoDerricks.interactable = true;
		} else {
			iconoDerricks.interactable = false;
		}

		if (nivel.nivel >= Globals.NIVEL_NECESARIO_RULETA && Globals.habilitadoRuleta && primalCores >= Ruleta.PRECIO_RULETA) 
		{
			iconoRuleta.interactable = true;
		} else {
			iconoRuleta.interactable = false;
		}

		if (nivel.nivel >= Globals.NIVEL_NECESARIO_DESTRUIR && Globals.habilitadoDestruirPlaneta && carbono >= Globals.PRECIO_DESTRUIR_0 && primalCores >= Globals.PRECIO_DESTRUIR_1 ) 
		{
			iconoDestruirPlaneta.interactable = true;
		} else {
			iconoDestruirPlaneta.interactable = false;
		}

	}

	/// <summary>
	/// On the first run there is no save, so the defaults from reset stand and the marker key is
	/// written so later runs load.
	/// </summary>
	private void cargarPartida()
	{
		partida = GetComponent<SaveLoad> ();
		if (PlayerPrefs.HasKey ("yajugado")) {
			partida.LoadGame ();
		} else {
			PlayerPrefs.SetInt ("yajugado", 1);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Carbon, primal cores and army counts show a plain "0" when not positive, hiding the rate;
	/// oxygen and food always show their rate, negative ones included.
	/// </summary>
	public void escribirTextos()
	{
		if (carbono > 0) {
			this.txtCarbono.text = Utils.representarNumero (carbono) + " (" + Utils.representarNumero (produccionCarbono) + "/s)";
		} else {
			this.txtCarbono.text = "0";
		}

		if (primalCores > 0) {
			this.txtPrimal.text = Utils.representarNumero (primalCores) + " (" + Utils.representarNumero (produccionPrimalCores) + "/s)";
		} else {
			txtPrimal.text = "0";
		}

		txtOxigeno.text = Utils.representarNumero (oxigeno) + " (" + Utils.representarNumero (produccionOxigeno) + "/s)";	
		txtComida.text = Utils.representarNumero (comida) + " (" + Utils.representarNumero (produccionComida) + "/s)";
		// Shows total / capacity (idle). Example: 12 people, capacity 15 and 8 working show "12 /
		// 15 (4)".
		this.txtPoblacion.text = poblacionTotal.ToString ("F0") + " / " + poblacionMax.ToString ("F0") + " (" + (poblacionTotal - poblacionTrabajando).ToString ("F0") + ")";
		this.txtNmodulos.text = Utils.representarNumero (modulos);
		this.txtNrascacielos.text = Utils.representarNumero (rascacielos);
		this.txtNrecolectorCarbono.text = Utils.representarNumero (recolectoresCarbono);
		this.txtNrecolectorPrimal.text = Utils.representarNumero (recolectoresPrimal);
		this.txtNrecolectorOxigeno.text = Utils.representarNumero (recolectoresOxigeno);
		this.txtNhuertas.text = Utils.representarNumero (huertas);
		this.txtNfields.text = Utils.representarNumero (fields);

		this.txtNtrabajadoresSintCarbono.text = Utils.representarNumero (nPersonasCarbono) ;
		this.txtNtrabajadoresSintPrimal.text = Utils.representarNumero (nPersonasPrimal) ;
		this.txtNtrabajadoresHuerta.text = Utils.representarNumero (nPersonasHuerta) ;
		this.txtNtrabajadoresField.text = Utils.representarNumero (nPersonasField) ;

		if (battleships > 0) {
			txtBattleships.text = Utils.representarNumero (battleships);
		} else {
			txtBattleships.text = "0";
		}

		if (motherships > 0) {
			txtMotherships.text = Utils.representarNumero (motherships);
		} else {
			txtMotherships.text = "0";
		}

		if (tanks > 0) {
			txtTanks.text = Utils.representarNumero (tanks);
		} else {
			txtTanks.text = "0";
		}

		if (mothershipsCapacityFilled > 0) {
			txtMothershipsCapacity.text = Utils.representarNumero (mothershipsCapacityFilled);
		} else {
			txtMothershipsCapacity.text = "0";
		}
		// Built in three steps so each side of "filled / capacity" gets its own zero handling.
		txtMothershipsCapacity.text += " / ";
		if (mothershipsCapacity > 0) {
			txtMothershipsCapacity.text += Utils.representarNumero (mothershipsCapacity);
		} else {
			txtMothershipsCapacity.text += "0";
		}

		if (soldiers > 0) {
			txtSoldiers.text = Utils.representarNumero (soldiers);
		} else {
			txtSoldiers.text = "0";
		}

		this.txtNhangar.text = Utils.representarNumero (hangar);
		this.txtHangarCapacity.text = "Hangar capacity: " + Utils.representarNumero (hangarCapacityFilled) + " / " + Utils.representarNumero (hangarCapacity);

		this.txtUniqueObjects.text = Utils.representarNumero (uniqueObjects);
		this.txtTerraScore.text = Utils.representarNumero (terraScore);
		this.txtPlanetasDestruidos.text = Utils.representarNumero (planetasDestruidos);

		// Multipliers are concatenated with default float formatting, unlike the two-decimal debug
		// text in Update.
		this.txtStats.text = "Production mult.: " + Globals.MULT_GENERAL_PRODUCCION
			+ "\nBuilding costs mult.: " + Globals.MULT_PRECIOS_CONSTRUCCION
			+ "\nXP mult.: " + Globals.MULT_XP
			+ "\nArmy costs mult.: " + Globals.MULT_ARMY_COSTS
			+ "\nHyper and Space travel cost mult.: " + Globals.MULT_COSTE_HYPER_TRAVEL + " | " + Globals.MULT_COSTE_SPACETRIP
			+ "\n\nOriginal value of all the multipliers: 1.0";

	}

	/// <summary>
	/// Every 30 seconds the current level is submitted as an integer under the key maxLevel, then
	/// the game is saved; the first save comes 30 seconds after loading.
	/// </summary>
	IEnumerator guardarPartida()
	{

		while (true) 
		{
			yield return new WaitForSeconds (30);
			Kongregate.SubmitData ("maxLevel", (int)nivel.nivel);
			GetComponent<SaveLoad> ().SaveGame ();
		}

	}

	/// <summary>
	/// Saves on exit only if a load was attempted, since partida stays null until cargarPartida
	/// runs.
	/// </summary>
	void OnApplicationQuit()
	{
		if (partida != null)
			partida.SaveGame ();
	}

	/// <summary>
	/// Stores 1 when the toggle is on and 0 otherwise; reset reads this value to decide whether to
	/// hide the welcome screen.
	/// </summary>
	public void noMostrarPantallaWelcome()
	{
		if ( togglePantallWelcome.isOn )
		{
			PlayerPrefs.SetInt ("ventanawelcome", 1);
		}
		else
		{
			PlayerPrefs.SetInt ("ventanawelcome", 0);
		}
	}
	
}
