/*
 * Tracks the player's level and XP. addXP scales gained XP by Globals.MULT_XP and rolls over as
 * many levels as the total covers, reporting each level-up. It passes a changed level to SpaceTrip
 * and redraws the bar and label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Nivel : MonoBehaviour {

	IdleUniverse game;

	public Image marcador;
	public Text txtNivel;

	public float nivel = 1;
	public float XP = 1;
	public float XP_BASE_NECESARIA = 80;
	public float MULT_XP = 1;
	public static float xpNeeded;
	public static float MULT_SUMADOR = 20;

	//XP GANADA
	public float XP_AUTO_RESOURCE = 0.01f;
	public float XP_CLICK_RESOURCE = 1;
	public float XP_CREAR_PERSONA = 3;
	public float XP_CONSTRUIR_EDIFICIO = 5;
	public float XP_BUY_SKILL = 50;
	public float XP_CREAR_UNIDAD = 5;
	public float XP_TREASURE = 20;
	public float XP_EXOPLANET = 30;
	public float XP_UNIQUE_OBJECT = 50;
	public float XP_SPACE_TRAVEL = 40;
	public float XP_HARVEST = 1;

	private float nivelActualizado;

	void Awake()
	{
		game = IdleUniverse.idleUniverse;
	}

	public void calcularXpNeeded()
	{
		// With the defaults (base 80, MULT_XP 1, MULT_SUMADOR 20), level 1 needs 80 + 20 = 100 XP
		// and level 3 needs 240 + 60 = 300 XP.
		xpNeeded = XP_BASE_NECESARIA * nivel * MULT_XP + nivel * MULT_XP * MULT_SUMADOR;
	}

	public void addXP(float x)
	{
		XP += x * Globals.MULT_XP;
		calcularXpNeeded ();

		while (XP >= xpNeeded) 
		{
			XP -= xpNeeded;
			nivel++;
			game.evnts.addEvent ("levelup");
			game.snd.playSound ("levelUp");
			calcularXpNeeded ();
		}

		if (nivel != nivelActualizado) 
		{
			nivelActualizado = nivel;
			SpaceTrip.actualizarCantidadRecursos (nivel);
		}

		marcador.fillAmount = XP / xpNeeded;
		txtNivel.text = "Level " + Utils.representarNumero (nivel);
	}
}
