/*
 * Runs a timed space trip and its reward screen. iniciarViaje starts the viajar coroutine, which
 * marks the trip active, charges primal cores and fills the orange bar until PUNTOS_NECESARIOS
 * points are reached. terminarViaje then rolls a luck-scaled number of random ItemViaje rewards
 * and shows one panel for each, storing the same type, amount and list index that collect takes.
 * collect applies a reward, removes that entry and redraws the list; after the last entry it
 * resets the progress and viajando so a new trip can start. Exoplanet rewards feed
 * cantidadHarvest, which the harvest coroutine started in Start drains one Terra-Score at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class SpaceTrip : MonoBehaviour
{

    public IdleUniverse game;
    /// <summary>
    /// Points a trip must gather; viajar adds 0.1 every 0.1 seconds, so a trip lasts at least about
    /// 200 seconds of scaled time.
    /// </summary>
    public static float PUNTOS_NECESARIOS = 200f;
    /// <summary>
    /// Lower bound for carbon, primal-core and food rewards; actualizarCantidadRecursos rewrites it
    /// from the player level.
    /// </summary>
    public static float CANTIDAD_MINIMA_RECURSO = 3000f;
    /// <summary>
    /// Integer range passed to Random.Range for exoplanet Terra-Score, whose upper bound is
    /// exclusive.
    /// </summary>
    public static int CANTIDAD_MINIMA_TS_PLANETA = 1000;
    public static int CANTIDAD_MAXIMA_TS_PLANETA = 10000;
    /// <summary>
    /// Rewards still on the result screen; each entry's index is the nPanel its panel carries, and
    /// collect removes entries by that index.
    /// </summary>
    private List<ItemViaje> itemList;

    public Image orange;

    /// <summary>
    /// Set when viajar begins and cleared only in collect after the last reward, so iniciarViaje
    /// will not start a second trip meanwhile.
    /// </summary>
    public bool viajando;
    public float progresoViaje;
    public float puntos;

    public Sprite iconoCarbono;
    public Sprite iconoPrimal;
    public Sprite iconoComida;
    public Sprite iconoTesoro;
    public Sprite iconoPlaneta;
    public Sprite iconoObjectoUnico;

    public GameObject panelItemNave;
    public GameObject pantallaViajeEspacial;

    public GameObject listaPantalla;

    public GameObject panelHarvestPlanet;
    public Text txtharvestLeft;
    /// <summary>
    /// Terra-Score still to be paid out by the harvest coroutine; collect adds to it, so several
    /// exoplanets stack.
    /// </summary>
    public float cantidadHarvest;

    // Use this for initialization
    void Start()
    {
        game = IdleUniverse.idleUniverse;
        // Starting by name also works for this private coroutine; it loops for the object's
        // lifetime and idles while nothing is left to harvest.
        StartCoroutine("harvest");
    }

    public static void actualizarCantidadRecursos(float nivel)
    {
        // The level is truncated before scaling, so level 2.7 gives 3000 * 2 = 6000.
        CANTIDAD_MINIMA_RECURSO = 3000 * (int)nivel;
    }

    public void iniciarViaje()
    {

        if (viajando == false)
        {
            StartCoroutine("viajar");
            Utils.addClick();
        }

    }

    public IEnumerator viajar()
    {

        viajando = true;
        game.evnts.addEvent("viajeComenzado");
        // The cost is deducted once, as soon as the trip starts and before any progress.
        game.primalCores -= Globals.PRECIO_VIAJE_ESPACIAL * Globals.MULT_COSTE_HYPER_TRAVEL;

        // puntos goes back to zero only in collect, once every reward has been taken.
        while (puntos < PUNTOS_NECESARIOS)
        {

            yield return new WaitForSeconds(0.1f);
            puntos += 0.1f;
            // Fraction of the trip done, from 0 to 1; for example 50 of 200 points fills a quarter
            // of the bar.
            progresoViaje = puntos / PUNTOS_NECESARIOS;
            orange.fillAmount = progresoViaje;
        }
       game.msgSystem.crearEvento(0);


        Globals.actualizarTextos();
        game.escribirTextos();
    }
    public void terminarViaje()
    {
        game.evnts.addEvent("viajeAcabado");
        itemList = new List<ItemViaje>();

        // Luck as a multiplier for crearItem: SUERTE_VIAJE_ESPACIAL 0.5 gives suerte 50.
        float suerte = Globals.SUERTE_VIAJE_ESPACIAL * 100;



        // Example: luck 0.5 gives (int)(0.5 * 10 * 3) = 15.
        int nItems = (int)(Globals.SUERTE_VIAJE_ESPACIAL * 10 * 3); //from 0 to 30
        // The integer overload excludes its upper bound, so nItems 15 yields between 1 and 14
        // rewards.
        int randomItems = Random.Range(1, nItems);

        for (int i = 0; i < randomItems; i++)
        {
            itemList.Add(crearItem(suerte));
        }

        crearListaVisual(itemList);
        pantallaViajeEspacial.SetActive(true);
        // The bar is emptied as soon as the result screen opens.
        orange.fillAmount = 0;





    }

    private ItemViaje crearItem(float suerte)
    {
        Debug.Log("suerte " + suerte);
        ItemViaje itemViaje = null;

        int numeroRandom = Random.Range(0, 6); // in Unity the second parameter int is exclusive.
                                               //0 = Carbono, 1 = Primal, 2 = Comida , 3 = tesoro, 4 = planeta,5= objeto único 

        switch (numeroRandom)
        {
            case 0:
            case 1:
            case 2:
                // A random amount between the minimum and the minimum times luck, scaled by level
                // and clamped to [CANTIDAD_MINIMA_RECURSO, 5e17]; with minimum 3000, suerte 50 and
                // level 2 it falls between 6000 and 300000.
                itemViaje = new ItemViaje(numeroRandom, Mathf.Clamp(Random.Range(CANTIDAD_MINIMA_RECURSO, CANTIDAD_MINIMA_RECURSO * suerte) * game.nivel.nivel, CANTIDAD_MINIMA_RECURSO, 5e17f));
                break;
            case 3:
                // One chance in three (0 out of 0, 1, 2) of a real treasure; amount 0 marks a lost
                // one, which the list and collect treat as a message only.
                if (Random.Range(0, 3) == 0)
                {
                    // With suerte 50 the treasure is worth between 1250 and 2500 Terra-Score.
                    itemViaje = new ItemViaje(numeroRandom, Random.Range((250 * suerte) / 10, (250 * suerte) / 5));
                }
                else
                {
                    itemViaje = new ItemViaje(numeroRandom, 0);
                }

                break;

            case 4:
                if (Random.Range(0, 3) == 0)
                {
                    // Random.Range(1000, 10000) returns 1000 to 9999, scaled by suerte / 10, so
                    // suerte 50 gives 5000 to 49995 Terra-Score.
                    itemViaje = new ItemViaje(numeroRandom, Random.Range(CANTIDAD_MINIMA_TS_PLANETA, CANTIDAD_MAXIMA_TS_PLANETA) * suerte / 10);
                }
                else
                {
                    itemViaje = new ItemViaje(numeroRandom, 0);
                }

                break;

            case 5:
                // One chance in four; amount 1 flags a real unique object and 0 a missed one.
                if (Random.Range(0, 4) == 0)
                {
                    itemViaje = new ItemViaje(numeroRandom, 1);
                }
                else
                {
                    itemViaje = new ItemViaje(numeroRandom, 0);
                }

                break;

        }



        // Every value from 0 to 5 that Random.Range can return has a case, so an item is always
        // built.
        return itemViaje;

    }
    /// <summary>
    /// Instantiates one PanelItemNave per reward under listaPantalla, picking icon and texts by
    /// type and, for types 3 to 5, by whether the amount is positive.
    /// </summary>
    private void crearListaVisual(List<ItemViaje> lista)
    {


        foreach (ItemViaje item in lista)
        {
            GameObject itemLista = Instantiate(panelItemNave);
            PanelItemNave panel = itemLista.GetComponent<PanelItemNave>();

            //0 = Carbono, 1 = Primal, 2 = Comida , 3 = tesoro, 4 = planeta,5= objeto único 

            switch (item.tipo)
            {
                case 0:
                    panel.icono.sprite = iconoCarbono;
                    panel.texto.text = Utils.representarNumero(item.cantidad) + " Carbon Found.";
                    panel.txtBtnCollect.text = "Collect";
                    break;
                case 1:
                    panel.icono.sprite = iconoPrimal;
                    panel.texto.text = Utils.representarNumero(item.cantidad) + " Primal Cores Found.";
                    panel.txtBtnCollect.text = "Collect";
                    break;
                case 2:
                    panel.icono.sprite = iconoComida;
                    panel.texto.text = Utils.representarNumero(item.cantidad) + " Food Found.";
                    panel.txtBtnCollect.text = "Collect";
                    break;
                case 3:
                    if (item.cantidad > 0)
                    {
                        panel.icono.sprite = iconoTesoro;
                        panel.texto.text = "Treasure found. You can transform it into Terra-Score.";
                        panel.txtBtnCollect.text = "Convert into " + item.cantidad + " TS";
                    }
                    else
                    {
                        panel.icono.sprite = iconoTesoro;
                        panel.txtBtnCollect.text = "Discard Message.";
                        panel.texto.text = "We spotted a treasure, but we lost it due to technical reasons.";
                    }

                    break;
                case 4:
                    if (item.cantidad > 0)
                    {
                        panel.icono.sprite = iconoPlaneta;
                        panel.texto.text = "Exoplanet Found! You can start harvesting on it and gain Terra-Score.";
                        panel.txtBtnCollect.text = "Start Harvesting: " + item.cantidad + " TS";
                    }
                    else
                    {
                        panel.icono.sprite = iconoPlaneta;
                        panel.txtBtnCollect.text = "Discard Message.";
                        panel.texto.text = "We were very close to finding an exoplanet, but something went wrong.";
                    }

                    break;
                case 5:
                    if (item.cantidad > 0)
                    {
                        panel.icono.sprite = iconoObjectoUnico;

                        panel.texto.text = "You found an UNIQUE OBJECT! OMG!. Add it to your collection.";

                        panel.txtBtnCollect.text = "Store object.";
                        
                    }
                    else
                    {
                        panel.icono.sprite = iconoObjectoUnico;
                        panel.txtBtnCollect.text = "Discard Message.";
                        panel.texto.text = "We were very close to finding an UNIQUE OBJECT, but something went wrong.";
                    }

                    break;
            }
            panel.tipo = item.tipo;
            panel.cantidad = item.cantidad;

            // ItemViaje does not override equality, so IndexOf matches by reference and returns
            // the entry's own position, which collect uses to remove it.
            panel.nPanel = lista.IndexOf(item);
            itemLista.transform.SetParent(listaPantalla.transform);
        }

    }
    /// <summary>
    /// Applies one reward, removes it from itemList by index and then redraws or closes the result
    /// screen; an amount of 0 still removes the entry but gives no XP for types 3 to 5.
    /// </summary>
    public void collect(int tipo, float cantidad, int nPanel)
    {
        switch (tipo)
        {
            case 0:
                game.carbono += cantidad;
                break;
            case 1:
                game.primalCores += cantidad;
                break;
            case 2:
                game.comida += cantidad;
                break;
            case 3:
                game.terraScore += cantidad;
                game.txtTerraScore.text = game.terraScore.ToString("#,#");
                game.txtHyperTravelTerraScore.text = "Terra-Score left: " + game.terraScore.ToString("#,#");
                if(cantidad > 0)
                {
                    game.nivel.addXP(game.nivel.XP_TREASURE);
                }
                break;
            case 4:
                if(cantidad > 0)
                {
                    panelHarvestPlanet.SetActive(true);
                    // Added rather than assigned, so a new exoplanet extends a harvest already
                    // running.
                    cantidadHarvest += cantidad;
                    txtharvestLeft.text = cantidadHarvest.ToString() + " TS Left.";
                    game.nivel.addXP(game.nivel.XP_EXOPLANET);
                }
               
                break;

            case 5:
                if (cantidad > 0)
                {
                    game.btnObjetos.GetComponent<Objetos>().crearObjeto();
                    game.nivel.addXP(game.nivel.XP_UNIQUE_OBJECT);
                }

                break;

        }


        // Removing shifts later entries down one place, so the panels below are destroyed and
        // rebuilt with fresh indices.
        itemList.RemoveAt(nPanel);

        // Last reward taken: reset the progress and viajando so iniciarViaje can start a new trip,
        // and award the trip XP once.
        if (itemList.Count == 0)
        {
            puntos = 0f;
            progresoViaje = 0;
            orange.fillAmount = progresoViaje;
            pantallaViajeEspacial.SetActive(false);
            viajando = false;
            game.nivel.addXP(game.nivel.XP_SPACE_TRAVEL);
            limpiarLista();
        }
        else
        {
            limpiarLista();
            crearListaVisual(itemList);
        }


        Utils.addClick();
    }
    /// <summary>
    /// Destroy is deferred to the end of the frame, so the loop can enumerate the children it is
    /// destroying.
    /// </summary>
    private void limpiarLista()
    {
        foreach (Transform child in listaPantalla.transform)
        {
            Destroy(child.gameObject);
        }

    }

    /// <summary>
    /// Each 0.05-second tick moves one Terra-Score and grants harvest XP, about 20 per second, so
    /// 5000 TS take roughly 250 seconds; the panel shows while any remains and hides otherwise.
    /// </summary>
    private IEnumerator harvest()
    {
        txtharvestLeft.text = cantidadHarvest.ToString() + " TS Left.";

        while (true)
        {

            if (cantidadHarvest > 0)
            {
                panelHarvestPlanet.SetActive(true);
                game.terraScore += 1;
                cantidadHarvest -= 1;
                game.nivel.addXP(game.nivel.XP_HARVEST);
                txtharvestLeft.text = cantidadHarvest.ToString() + " TS Left.";
                game.txtTerraScore.text = Utils.representarNumero(game.terraScore);
                game.txtHyperTravelTerraScore.text = "Terra-Score left: " + game.terraScore.ToString();

            }
            else
            {
                panelHarvestPlanet.SetActive(false);
            }

            yield return new WaitForSeconds(0.05f);
            // Texts are redrawn on every tick, even when nothing is being harvested.
            game.escribirTextos();



        }
    }


    /// <summary>
    /// Reward record: tipo is 0 to 5 as listed in crearItem and cantidad is the amount, where 0
    /// means the find was lost for types 3 to 5.
    /// </summary>
    private class ItemViaje
    {
        public int tipo;
        public float cantidad;

        public ItemViaje(int tipo, float cantidad)
        {
            this.tipo = tipo;
            this.cantidad = cantidad;
        }
    }

}
