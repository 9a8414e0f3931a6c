/*
 * Holds the game's shared tuning values, unlock flags and tooltip texts as static fields that any
 * script can read or overwrite. Field initializers run once, in textual order, when the type is
 * first touched. That is why each derived field (current price, current rate, tooltip text) is
 * declared below the base value it copies. The TEXTO_ strings are built from the numbers as they
 * stand at that moment. After the numbers change, actualizarTextos must be called to rebuild the
 * tooltips that show them.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so the values are shared by the whole program and no component instance
/// is needed to read them.
/// </summary>
public class Globals : MonoBehaviour {

	/// <summary>
	/// Mutable audio levels. Nothing in this class uses them.
	/// </summary>
	public static float volumenSnd=1.0f;
	public static float volumenMusic=0.4f;

	/// <summary>
	/// Starting amounts for each resource and building counter. Oxygen starts at 600 and the oxygen
	/// synthesizer counter at 2; every other counter starts at 0.
	/// </summary>
	public static float CANTIDAD_INICIAL_CARBONO=0;
	public static float CANTIDAD_INICIAL_PRIMAL=0;
	public static float CANTIDAD_INICIAL_COMIDA=0;
	/// <summary>
	/// Stored as a float even though the value is a whole number.
	/// </summary>
	public static float CANTIDAD_INICIAL_OXIGENO=600;
	public static float CANTIDAD_INICIAL_POBLACION=0;
	public static float CANTIDAD_INICIAL_MODULOS=0;
	public static float CANTIDAD_INICIAL_RASCACIELOS=0;
	public static float CANTIDAD_INICIAL_SINTCARBONO=0;
	public static float CANTIDAD_INICIAL_SINTPRIMAL=0;
	public static float CANTIDAD_INICIAL_SINTOXIGENO=2;
	public static float CANTIDAD_INICIAL_HUERTAS=0;
	public static float CANTIDAD_INICIAL_FIELDS=0;

	/// <summary>
	/// Base amounts gathered per manual click. The click tooltips show these multiplied by
	/// MULT_CLICK, so with both at 1 the text reads one unit per click.
	/// </summary>
	public static float SUMA_CARBONO_INICIAL=1;
	public static float SUMA_COMIDA_INICIAL=1;
	public static float MULT_CLICK=1;

	/// <summary>
	/// Copied from the _INICIAL value only once, at type initialization. A later change to
	/// SUMA_CARBONO_INICIAL does not reach this field, and changing this field leaves the _INICIAL
	/// value available for a reset.
	/// </summary>
	public static float SUMA_CARBONO=SUMA_CARBONO_INICIAL;
	public static float SUMA_COMIDA=SUMA_COMIDA_INICIAL;

	/// <summary>
	/// Starting automatic rates for each producer. They keep the same split as the click values: a
	/// fixed starting value plus a mutable current copy below.
	/// </summary>
	public static float AUTO_CARBONO_INICIAL=1.5f;
	public static float AUTO_PRIMAL_INICIAL=1.2f;
	public static float AUTO_OXIGENO_INICIAL=2.2f;
	public static float AUTO_HUERTA_INICIAL=0.8f;
	public static float AUTO_FIELD_INICIAL=2f;

	/// <summary>
	/// Current automatic rates, each copied once from its _INICIAL counterpart above.
	/// </summary>
	public static float AUTO_CARBONO=AUTO_CARBONO_INICIAL;
	public static float AUTO_PRIMAL=AUTO_PRIMAL_INICIAL;
	public static float AUTO_OXIGENO=AUTO_OXIGENO_INICIAL;
	public static float AUTO_HUERTA=AUTO_HUERTA_INICIAL;
	public static float AUTO_FIELD=AUTO_FIELD_INICIAL;

	/// <summary>
	/// Each habilitado flag starts false and sits next to the level threshold that shares its name.
	/// These fields only hold the values; this file does not compare levels against them.
	/// </summary>
	public static bool habilitadoRuleta=false;
	public static int NIVEL_NECESARIO_RULETA=100;
	public static bool habilitadoDestruirPlaneta=false;
	public static int NIVEL_NECESARIO_DESTRUIR=20000;
	/// <summary>
	/// These literals are too large for int, so they are long constants converted implicitly to
	/// float. A float carries only about seven significant digits, so very large prices like these
	/// are held approximately.
	/// </summary>
	public static float PRECIO_DESTRUIR_0=200000000000000;
	public static float PRECIO_DESTRUIR_1=100000000000000;
	public static float PRECIO_DESTRUIR_2=3000000;

	/// <summary>
	/// Per-person and per-dwelling constants. PERSONAS_MODULO (3) and PERSONAS_RASCACIELOS (20)
	/// appear in the module and skyscraper tooltips as the amount the population limit rises.
	/// </summary>
	public static float SUMA_PRODUCCION_TRABAJADOR=1.02f;
	public static float PERSONAS_MODULO=3;
	public static float PERSONAS_RASCACIELOS=20;
	public static float COMIDA_NUEVA_PERSONA=45;
	/// <summary>
	/// Takes the value 45 from COMIDA_NUEVA_PERSONA at type initialization. A later change to
	/// COMIDA_NUEVA_PERSONA leaves this field unchanged.
	/// </summary>
	public static float COMIDA_PERSONA=COMIDA_NUEVA_PERSONA;
	public static float OXIGENO_PERSONA=1;
	/// <summary>
	/// Evaluates to 3, since PERSONAS_MODULO is declared earlier and already holds 3. After
	/// initialization the two fields change independently.
	/// </summary>
	public static float POBLACION_MAXIMA_INICIAL=PERSONAS_MODULO;

	/// <summary>
	/// Global multipliers, all starting at 1. Of these, actualizarTextos reads only
	/// MULT_PRECIOS_CONSTRUCCION, which scales every construction cost it shows.
	/// </summary>
	public static float MULT_GENERAL_PRODUCCION=1;
	public static float MULT_PRECIOS_CONSTRUCCION=1;
	public static float MULT_XP=1;
	public static float MULT_ARMY_COSTS=1;
	public static float MULT_COSTE_HYPER_TRAVEL=1;
	public static float MULT_COSTE_SPACETRIP=1;
	public static float MULT_PRODUCCION_SINT_CARBONO=1;
	public static float MULT_PRODUCCION_SINT_PRIMAL=1;
	public static float MULT_PRODUCCION_SINT_OXIGENO=1;
	public static float MULT_PRODUCCION_ORCHARD=1;
	public static float MULT_PRODUCCION_FIELD=1;

	public static int NIVEL_NECESARIO_FIELD=50;
	public static int NIVEL_NECESARIO_RASCACIELOS=50;

	/// <summary>
	/// Base construction costs. Suffix _0 is the carbon part and _1 the primal cores part, matching
	/// the order of the two amounts in the tooltips. Carbon and primal synthesizers have a single
	/// carbon cost.
	/// </summary>
	public static float PRECIO_MODULO_INICIAL_0=120;
	public static float PRECIO_MODULO_INICIAL_1=60;
	public static float PRECIO_RASCACIELOS_INICIAL_0=10000;
	public static float PRECIO_RASCACIELOS_INICIAL_1=8000;
	public static float PRECIO_RECOLECTOR_CARBONO_INICIAL=200;
	public static float PRECIO_RECOLECTOR_PRIMAL_INICIAL=225;
	public static float PRECIO_RECOLECTOR_OXIGENO_INICIAL_0=200;
	public static float PRECIO_RECOLECTOR_OXIGENO_INICIAL_1=90;
	public static float PRECIO_HUERTA_INICIAL_0=550;
	public static float PRECIO_HUERTA_INICIAL_1=300;
	public static float PRECIO_FIELD_INICIAL_0=1200;
	public static float PRECIO_FIELD_INICIAL_1=650;
	public static float PRECIO_HANGAR_INICIAL_0=50000;
	public static float PRECIO_HANGAR_INICIAL_1=65000;

	/// <summary>
	/// Current construction costs, each copied from its _INICIAL value. The rebuilt tooltips show
	/// these multiplied by MULT_PRECIOS_CONSTRUCCION, not the _INICIAL values.
	/// </summary>
	public static float PRECIO_MODULO_0=PRECIO_MODULO_INICIAL_0;
	public static float PRECIO_MODULO_1=PRECIO_MODULO_INICIAL_1;
	public static float PRECIO_RASCACIELOS_0=PRECIO_RASCACIELOS_INICIAL_0;
	public static float PRECIO_RASCACIELOS_1=PRECIO_RASCACIELOS_INICIAL_1;
	public static float PRECIO_RECOLECTOR_CARBONO=PRECIO_RECOLECTOR_CARBONO_INICIAL;
	public static float PRECIO_RECOLECTOR_PRIMAL=PRECIO_RECOLECTOR_PRIMAL_INICIAL;
	public static float PRECIO_RECOLECTOR_OXIGENO_0=PRECIO_RECOLECTOR_OXIGENO_INICIAL_0;
	public static float PRECIO_RECOLECTOR_OXIGENO_1=PRECIO_RECOLECTOR_OXIGENO_INICIAL_1;
	public static float PRECIO_HUERTA_0=PRECIO_HUERTA_INICIAL_0;
	public static float PRECIO_HUERTA_1=PRECIO_HUERTA_INICIAL_1;
	public static float PRECIO_FIELD_0=PRECIO_FIELD_INICIAL_0;
	public static float PRECIO_FIELD_1=PRECIO_FIELD_INICIAL_1;
	public static float PRECIO_HANGAR_0=PRECIO_HANGAR_INICIAL_0;
	public static float PRECIO_HANGAR_1=PRECIO_HANGAR_INICIAL_1;

	public static bool habilitadoDerrick=false;
	public static int NIVEL_NECESARIO_DERRICK=650;

	/// <summary>
	/// Space-trip settings. SUERTE_VIAJE_ESPACIAL is a fraction; the tooltip multiplies it by 100
	/// to print a percentage, so 0.1 appears as 10%.
	/// </summary>
	public static float PRECIO_VIAJE_ESPACIAL=200000;
	public static bool habilitadoSpacetrip=false;
	public static float SUERTE_VIAJE_ESPACIAL=0.1f;
	public static int NIVEL_NECESARIO_VIAJE_ESPACIAL=500;

	public static bool habilitadoHyperTravel=false;
	public static int NIVEL_NECESARIO_HYPERTRAVEL=800;
	public static float PRECIO_HYPERTRAVEL_0=10000000;
	public static float PRECIO_HYPERTRAVEL_1=15000000;

	/// <summary>
	/// Factors just above 1, one per building, population and hangar. Nothing in this file reads
	/// them.
	/// </summary>
	public static float MULT_PRIMAL_CORE=1.08f;
	public static float MULT_MODULO=1.06f;
	public static float MULT_RASCACIELOS=2f;
	public static float MULT_RECOLECTOR_CARBONO=1.04f;
	public static float MULT_RECOLECTOR_PRIMAL=1.03f;
	public static float MULT_RECOLECTOR_OXIGENO=1.015f;
	public static float MULT_HUERTA=1.10f;
	public static float MULT_FIELD=1.12f;
	public static float MULT_PERSONA=1.008f;
	public static float MULT_HANGAR=1.05f;

	/// <summary>
	/// Declared as float, unlike the other level thresholds, which are int. Three tooltips
	/// (universe, army, hangar) print this one value.
	/// </summary>
	public static float NIVEL_NECESARIO_WAR=1000;
	public static bool habilitadoWar=false;
	public static bool habilitadoField=false;
	public static bool habilitadoRascacielos=false;

	/// <summary>
	/// Tooltip built once with the level threshold value at type initialization. actualizarTextos
	/// does not rebuild it, and the same holds for the hyper-travel, destroy, roulette, universe
	/// and army texts.
	/// </summary>
	public static string TEXTO_DERRICK="TS-Derricks. Your derricks extract Terra-Score from the ground. It's a tough task but, with patiente, you will be earning a little TS.\nLevel required: "+NIVEL_NECESARIO_DERRICK;
	/// <summary>
	/// Shows the click yield SUMA_CARBONO*MULT_CLICK, passed through Utils.representarNumero. With
	/// both at 1 the value is 1.
	/// </summary>
	public static string TEXTO_CARBONO="Carbon(C). Your main resource. Click to gather "+Utils.representarNumero(SUMA_CARBONO*MULT_CLICK)+" carbon. Build Carbon Synthesizers to automatically gather Carbon.";
	public static string TEXTO_PRIMAL="Primal Cores(PC). Your secondary resource. You can't manually gather it. Build a Primal Cores Synthesizer to automatically gather Primal Cores.";
	public static string TEXTO_COMIDA="Food. You need food to expand your POPULATION.\nClick to gather "+Utils.representarNumero(SUMA_COMIDA*MULT_CLICK)+" food.";
	/// <summary>
	/// At initialization the food cost is concatenated unformatted, so it reads 45 and 450. The
	/// rebuilt version in actualizarTextos passes both values through Utils.representarNumero.
	/// </summary>
	public static string TEXTO_POBLACION="Population. They work at your factories, synthesizers and other buildings. You need FOOD to create them and MODULES for them to live in. Click to create a person for "+COMIDA_PERSONA+" food.\nSHIFT + CLICK to create 10 people for "+(COMIDA_PERSONA*10)+"Food.";
	public static string TEXTO_OXIGENO="Oxygen. You need it to keep people alive. Each person consumes a little oxygen. You can synthesize oxygen in your Oxygen Synthesizer.\nCan't manually gather.";
	public static string TEXTO_INVEST="Research Lab.";
	public static string TEXTO_BUILD="Build";
	public static string TEXTO_ACHIEVEMENTS="Achievements";
	public static string TEXTO_INFO="Info";
	public static string TEXTO_SKILLS="Skills tree";
	/// <summary>
	/// The initial texts ignore MULT_PRECIOS_CONSTRUCCION, which is 1 at that point anyway. The
	/// shift-click amount is always exactly ten times the single cost.
	/// </summary>
	public static string TEXTO_MODULO="Module. Your population live in them. Build modules to raise your population limit +"+PERSONAS_MODULO+"\nCost: "+Utils.representarNumero(PRECIO_MODULO_0)+" Carbon, "+Utils.representarNumero(PRECIO_MODULO_1)+" Primal Cores.\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_MODULO_0*10)+" Carbon, "+Utils.representarNumero(PRECIO_MODULO_1*10)+" Primal Cores.";
	public static string TEXTO_RASCACIELOS="Skyscraper. You population live in them. Build Skyscrapers to raise your population limit +"+PERSONAS_RASCACIELOS+"\n. Click to build a module for: "+Utils.representarNumero(PRECIO_RASCACIELOS_0)+" Carbon, "+Utils.representarNumero(PRECIO_RASCACIELOS_1)+" Primal Cores.\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_RASCACIELOS_0*10)+" Carbon, "+Utils.representarNumero(PRECIO_RASCACIELOS_1*10)+" Primal Cores.";
	public static string TEXTO_SINT_CARBONO="Carbon Synthesizer. Gathers CARBON automatically.\nCost: "+Utils.representarNumero(PRECIO_RECOLECTOR_CARBONO)+" Carbon.\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_RECOLECTOR_CARBONO*10)+" Carbon.";
	public static string TEXTO_SINT_PRIMAL="Primal Cores Synthesizer. Gathers PRIMAL CORES automatically.\nCost: "+Utils.representarNumero(PRECIO_RECOLECTOR_PRIMAL)+" Carbon\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_RECOLECTOR_PRIMAL*10)+" Carbon.";
	public static string TEXTO_SINT_OXIGENO="Oxygen Synthesizer. Creates Oxygen for your atmosphere. You only own one.\nCost: "+Utils.representarNumero(PRECIO_RECOLECTOR_OXIGENO_0)+" Carbon, "+Utils.representarNumero(PRECIO_RECOLECTOR_OXIGENO_1)+" Primal Cores\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_RECOLECTOR_OXIGENO_0*10)+" Carbon, "+Utils.representarNumero(PRECIO_RECOLECTOR_OXIGENO_1*10)+" Primal Cores.";
	public static string TEXTO_HUERTA="Orchard Matrix. Workers gather food on them.\nCost: "+Utils.representarNumero(PRECIO_HUERTA_0)+" Carbon, "+Utils.representarNumero(PRECIO_HUERTA_1)+" Primal Cores.\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_HUERTA_0*10)+" Carbon, "+Utils.representarNumero(PRECIO_HUERTA_1*10)+" Primal Cores.";
	public static string TEXTO_FIELD="Generic Food Field. Workers synthesize food on them.\nCost: "+Utils.representarNumero(PRECIO_FIELD_0)+" Carbon, "+Utils.representarNumero(PRECIO_FIELD_1)+" Primal Cores.\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_FIELD_0*10)+" Carbon, "+Utils.representarNumero(PRECIO_FIELD_1*10)+" Primal Cores.";
	/// <summary>
	/// Built from both hyper-travel prices and its level threshold. This text is not refreshed
	/// later, so runtime changes to those prices do not show here.
	/// </summary>
	public static string TEXTO_HYPER="Hyper-travel.\nTime is a spiral and you can travel back carrying some of your knowledge with you. With Hyper-Travel you RESET your game, but you can buy bonuses with your Terra-Score.\nCost: "+Utils.representarNumero(PRECIO_HYPERTRAVEL_0)+" Carbon, "+Utils.representarNumero(PRECIO_HYPERTRAVEL_1)+" Primal Cores.\nRequired level: "+NIVEL_NECESARIO_HYPERTRAVEL;
	public static string TEXTO_TERRASCORE="Terra-Score(TS) is an invisible element, capable of many things. You can find it in the outter space or you can extract it out of your ground.";
	public static string TEXTO_UNIQUE="Unique Objects. You can find them in outter space(Space Trips).";
	public static string TEXTO_CLEAR_EVENTS="Clear events.";
	public static string TEXTO_NIVEL="LEVEL INDICATOR.\nYou can gain XP: gathering resources manually or automatically, creating people, building buildings, researching, buying skills, launching a space travel, finding a treasure, finding an exoplanet, harvesting TS from exoplanet, finding an unique object... and more.(It will be determined mainly by your resources production).";
	public static string TEXTO_PANEL_HARVESTING="Harvesting Terra-Score from exoplanet.";
	/// <summary>
	/// Prints NIVEL_NECESARIO_WAR through float-to-string concatenation, which for 1000 gives
	/// "1000".
	/// </summary>
	public static string TEXTO_UNIVERSE="Universe Screen.\nRequired level: "+NIVEL_NECESARIO_WAR+"\nDISABLED until stable.";
	public static string TEXTO_ARMY="Army and Space Fleet.\nRequired level: "+NIVEL_NECESARIO_WAR;
	public static string TEXTO_HANGAR="Hangar. Air units will be stored in them.\nCost: "+Utils.representarNumero(PRECIO_HANGAR_0)+" Carbon, "+Utils.representarNumero(PRECIO_HANGAR_1)+" Primal Cores.\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_HANGAR_0*10)+" Carbon, "+Utils.representarNumero(PRECIO_HANGAR_1*10)+" Primal Cores.\nLevel required: "+NIVEL_NECESARIO_WAR;

	public static string TEXTO_SUMAR_SINT_CARBONO="Add one worker to a Carbon Synthesizer.\n SHIFT + CLICK to add 10 workers.";
	public static string TEXTO_RESTAR_SINT_CARBONO="Remove one worker from a Carbon Synthesizer.\n SHIFT + CLICK to remove 10 workers.";
	public static string TEXTO_SUMAR_SINT_PRIMAL="Add one worker to a Primal Cores Synthesizer.\n SHIFT + CLICK to add 10 workers.";
	public static string TEXTO_RESTAR_SINT_PRIMAL="Remove one worker from a Primal Cores Synthesizer.\n SHIFT + CLICK to remove 10 workers.";
	public static string TEXTO_SUMAR_HUERTA="Add one worker to an Orchard Matrix.\n SHIFT + CLICK to add 10 workers.";
	public static string TEXTO_RESTAR_HUERTA="Remove one worker from an Orchard Matrix.\n SHIFT + CLICK to remove 10 workers.";
	public static string TEXTO_SUMAR_FIELD="Add one worker to an Generic Food Field.\n SHIFT + CLICK to add 10 workers.";
	public static string TEXTO_RESTAR_FIELD="Remove one worker from an Generic Food Field.\n SHIFT + CLICK to remove 10 workers.";

	/// <summary>
	/// Unlike most price texts, the space-trip text is not scaled by MULT_PRECIOS_CONSTRUCCION,
	/// either here or in actualizarTextos.
	/// </summary>
	public static string TEXTO_VIAJE_ESPACIAL="Space Trip.\nLaunch a spaceship to space. It will travel to some near planet. When it comes back, it could bring resources or maybe some strange objetc lost in the deep space.\nCost: "+Utils.representarNumero(PRECIO_VIAJE_ESPACIAL)+" Primal Cores.\nYour current luck in Space Travels is "+(SUERTE_VIAJE_ESPACIAL*100)+"%."+"\nRequired level: "+NIVEL_NECESARIO_VIAJE_ESPACIAL;

	public static string TEXTO_RULETA="Play Roulette\nRequired level: "+NIVEL_NECESARIO_RULETA;
	public static string TEXTO_DESTRUIR="Destroy a planet. Destroying a planet is really difficult. Players who do it are really admired.\nRequired level: "+Utils.representarNumero(NIVEL_NECESARIO_DESTRUIR)+"\nCost: "+Utils.representarNumero(PRECIO_DESTRUIR_0)+" Carbon, "+Utils.representarNumero(PRECIO_DESTRUIR_1)+" Primal Cores.";
	public static string TEXTO_EXPORT="Export Saved Game";
	public static string TEXTO_IMPORT="Import Saved Game";


	/// <summary>
	/// Rebuilds the tooltips whose numbers can change during play, from the current values of the
	/// fields above. Call it after changing click yields, food per person, any current price or
	/// MULT_PRECIOS_CONSTRUCCION. Until then, the tooltips keep showing the values from the last
	/// build. Each field is reassigned with a new string, so no earlier text is kept.
	/// </summary>
	public static void actualizarTextos(){

		// Same content as the initializer, but the label loses the "(C)" suffix after the first
		// rebuild.
		TEXTO_CARBONO="Carbon. Your main resource. Click to gather "+Utils.representarNumero(SUMA_CARBONO*MULT_CLICK)+" carbon. Build Carbon Synthesizers to automatically gather Carbon.";
		TEXTO_COMIDA="Food. You need food to expand your POPULATION.\nClick to gather "+Utils.representarNumero(SUMA_COMIDA*MULT_CLICK)+" food.";
		// Applies Utils.representarNumero to COMIDA_PERSONA and to ten times it. Raising
		// COMIDA_PERSONA to 50 would show 50 and 500.
		TEXTO_POBLACION="Population. They work at your factories, synthesizers and other buildings. You need FOOD to create them and MODULES for them to live in. Click to create a person for "+Utils.representarNumero(COMIDA_PERSONA)+" food.\nSHIFT + CLICK to create 10 people for "+Utils.representarNumero(COMIDA_PERSONA*10)+"Food.";
		// Every amount is scaled by MULT_PRECIOS_CONSTRUCCION. For example, with that multiplier
		// at 0.9, a module costs 120*0.9=108 carbon and 60*0.9=54 primal cores. Ten cost 1080 and
		// 540.
		TEXTO_MODULO="Module. You population live in them. Build modules to raise your population limit +"+PERSONAS_MODULO+"\nCost: "+Utils.representarNumero(PRECIO_MODULO_0*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_MODULO_1*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores.\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_MODULO_0*10*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_MODULO_1*10*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores.";
		TEXTO_RASCACIELOS="Skyscraper. Your population live in them. Build modules to raise your population limit +"+PERSONAS_RASCACIELOS+"\nCost: "+Utils.representarNumero(PRECIO_RASCACIELOS_0*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_RASCACIELOS_1*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores.\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_RASCACIELOS_0*10*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_RASCACIELOS_1*10*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores.";
		TEXTO_SINT_CARBONO="Carbon Synthesizer. Gathers CARBON automatically.\nCost: "+Utils.representarNumero(PRECIO_RECOLECTOR_CARBONO*MULT_PRECIOS_CONSTRUCCION)+" Carbon\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_RECOLECTOR_CARBONO*MULT_PRECIOS_CONSTRUCCION*10)+" Carbon.";
		TEXTO_SINT_PRIMAL="Primal Cores Synthesizer. Gathers PRIMAL CORES automatically.\nCost: "+Utils.representarNumero(PRECIO_RECOLECTOR_PRIMAL*MULT_PRECIOS_CONSTRUCCION)+" Carbon\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_RECOLECTOR_PRIMAL*MULT_PRECIOS_CONSTRUCCION*10)+" Carbon.";
		// The single-click wording here differs from the initializer, which shows only a cost. The
		// shift-click line still states ten times the scaled price.
		TEXTO_SINT_OXIGENO="Oxygen Synthesizer. Creates Oxygen for your atmosphere. You only own one. Click to upgrade your Oxygen Synthesizer for: "+Utils.representarNumero(PRECIO_RECOLECTOR_OXIGENO_0*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_RECOLECTOR_OXIGENO_1*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_RECOLECTOR_OXIGENO_0*10*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_RECOLECTOR_OXIGENO_1*10*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores.";
		TEXTO_HUERTA="Orchard Matrix. Workers gather food on them.\nCost: "+Utils.representarNumero(PRECIO_HUERTA_0*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_HUERTA_1*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_HUERTA_0*10*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_HUERTA_1*10*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores.";
		TEXTO_FIELD="Generic Food Field. Workers synthesize food on them.\nCost: "+Utils.representarNumero(PRECIO_FIELD_0*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_FIELD_1*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores.\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_FIELD_0*10*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_FIELD_1*10*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores.";

		// Formats the price with the "#,#" custom pattern instead of Utils.representarNumero. For
		// 200000 this gives "200,000", with the group separator taken from the current culture.
		TEXTO_VIAJE_ESPACIAL="Space Trip.\nLaunch a spaceship to the space. It will travel to some near planet. When it comes back, it could bring resources or maybe some strange objetc lost in the deep space.\nCost: "+PRECIO_VIAJE_ESPACIAL.ToString("#,#")+" Primal Cores.\nYour current luck in Space Travels is "+(SUERTE_VIAJE_ESPACIAL*100)+"%."+"\nRequired level: "+NIVEL_NECESARIO_VIAJE_ESPACIAL;

		// Hangar costs are scaled by MULT_PRECIOS_CONSTRUCCION like the other buildings, not by
		// MULT_ARMY_COSTS.
		TEXTO_HANGAR="Hangar. Air units will be stored in them.\nCost: "+Utils.representarNumero(PRECIO_HANGAR_0*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_HANGAR_1*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores\nSHIFT + CLICK to build 10 for: "+Utils.representarNumero(PRECIO_HANGAR_0*10*MULT_PRECIOS_CONSTRUCCION)+" Carbon, "+Utils.representarNumero(PRECIO_HANGAR_1*10*MULT_PRECIOS_CONSTRUCCION)+" Primal Cores.\nLevel required: "+NIVEL_NECESARIO_WAR;
		
	}



}
