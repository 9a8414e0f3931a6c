// The Unity player's part, not Unity's code: builds the scene that the game's scripts expect, as the
// Unity editor's scene would hold it. Engine-typed fields are filled with objects named after them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace UnityPlayer
{
    public static class Scene
    {
        // Fields that name the same thing in two scripts.
        static readonly Dictionary<string, string> alias = new Dictionary<string, string> {
            { "pantallaAchievements", "pantallaAchievments" }, { "pantallaViajeEspacial", "pantallaViaje" },
            { "panelBattle", "panelBatalla" }, { "panelInfoPlanet", "panelInfoPlaneta" },
            { "txtTS", "txtHyperTravelTerraScore" }, { "panelMain", "panel" }, { "ventanaAlerta", "panelWarning" } };

        static readonly string[] investigaciones = { "field", "rascacielos", "spacetrip", "hypertravel", "war", "derrick", "ruleta", "destruir" };
        static readonly string[] planetas = { "albertreen", "Riux", "Krongh", "Xiurg", "Xtarion" };
        static readonly string[] ocultos = { "panelMsg", "ventanaWarOver", "panelBatalla", "warHelp", "wormhole", "popUp", "popUpStats", "ventanaExport", "pantallaDestruir" };

        static Dictionary<string, GameObject> objetos, creados;

        public static GameObject Build()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Engine.Reiniciar();
            objetos = new Dictionary<string, GameObject>();
            creados = new Dictionary<string, GameObject>();

            GameObject juego = new GameObject("IdleUniverse");
            foreach (Type t in new[] { typeof(IdleUniverse), typeof(AudioSource), typeof(AudioSource), typeof(Sonido), typeof(Events), typeof(Config),
                typeof(Nivel), typeof(Army), typeof(Utils), typeof(Achievements), typeof(Skills), typeof(Investigacion), typeof(Derricks),
                typeof(MsgSystem), typeof(SaveLoad), typeof(HyperTravel), typeof(Botones) })
                juego.AddComponent(t);

            GameObject mapa = new GameObject("UniverseMap");
            UniverseMap universo = mapa.AddComponent<UniverseMap>();
            War war = mapa.AddComponent<War>();
            // The war starts stopped, with an interval of 1 and a first phase of 2, set here by
            // hand.
            war.juegoParado = true;
            war.intervalo = 1f;
            war.tiempoFase1 = 2;

            Registrar(Boton("btnObjetos")).AddComponent<Objetos>();
            GameObject viaje = Registrar(Boton("btnSpacetrip"));
            viaje.tag = "BtnViajeEspacial";
            viaje.AddComponent<SpaceTrip>();
            Registrar(new GameObject("pantallaRuleta")).AddComponent<Ruleta>();
            Registrar(new GameObject("pantallaDestruir")).AddComponent<DestruirPlaneta>();

            GameObject grupo = Registrar(new GameObject("planetas"));
            SaveLoad partida = juego.GetComponent<SaveLoad>();
            for (int i = 0; i < planetas.Length; i++)
            {
                GameObject p = new GameObject(planetas[i]);
                p.transform.SetParent(grupo.transform);
                p.AddComponent<Collider>();
                Planeta planeta = p.AddComponent<Planeta>();
                planeta.universe = universo;
                planeta.velocidadGiro = 5;
                // Stats grow with the index: Riux, at index 1, gets atmosphere 200, shield 1000,
                // 10 towers, 10 ships, army 20, defence points 20 and attack points 10.
                planeta.atmosfera = 100 * (i + 1); planeta.escudo = 500 * (i + 1);
                planeta.torresDefensa = 5 * (i + 1); planeta.spaceships = 5 * (i + 1); planeta.army = 10 * (i + 1);
                planeta.puntosDefensaTorres = planeta.puntosDefensaNaves = planeta.puntosDefensaArmy = 10 * (i + 1);
                planeta.puntosAtaqueTorres = planeta.puntosAtaqueNaves = planeta.puntosAtaqueArmy = 5 * (i + 1);
                objetos[planetas[i].ToLower()] = p;
                typeof(SaveLoad).GetField(planetas[i].ToLower()).SetValue(partida, planeta);
            }

            Investigacion invest = juego.GetComponent<Investigacion>();
            foreach (string inv in investigaciones)
            {
                GameObject o = new GameObject("btnInvestigar_" + inv);
                BotonInvestigacion boton = o.AddComponent<BotonInvestigacion>();
                boton.puntosNecesarios = 2;
                boton.orange = Hijo(o, "orange").AddComponent<Image>();
                boton.check = Hijo(o, "check");
                typeof(Investigacion).GetField("btn" + char.ToUpper(inv[0]) + inv.Substring(1)).SetValue(invest, boton);
            }

            Prefab<Warning>("panelWarning");
            Prefab<PanelAchievementUnlocked>("panelAchievementUnlocked");
            Prefab<PanelItemNave>("panelItemNave");
            Prefab<VentanaConfirm>("ventanaConfirm");
            Prefab<PanelObjeto>("panelObjeto");

            Hijo(Registrar(new GameObject("popUp")), "txtPopUp").AddComponent<Text>();
            Registrar(Hijo(Registrar(new GameObject("popUpStats")), "txtStats")).AddComponent<Text>();
            Registrar(new GameObject("wormhole")).AddComponent<Animator>();
            GameObject mensaje = Registrar(new GameObject("panelMsg"));
            Registrar(Hijo(mensaje, "txtMsg")).AddComponent<Text>();

            for (int i = 0; i < Engine.objects.Count; i++)
                foreach (MonoBehaviour mb in Engine.objects[i].components.OfType<MonoBehaviour>().Where(c => c.GetType().Namespace == null).ToList())
                    Rellenar(mb, null);

            IdleUniverse game = juego.GetComponent<IdleUniverse>();
            game.lineaLoading.transform.localScale = new Vector3(0, 1, 1);
            Config config = juego.GetComponent<Config>();
            config.toggleSound.isOn = config.toggleMusic.isOn = true;
            juego.GetComponentsInParent<AudioSource>()[1].Play();
            foreach (string nombre in ocultos) objetos[nombre].SetActive(false);
            Cablear(juego, universo);
            return juego;
        }

        static GameObject Registrar(GameObject o) { objetos[o.name] = o; return o; }

        static GameObject Boton(string nombre)
        {
            GameObject o = new GameObject(nombre);
            o.AddComponent<Button>();
            o.AddComponent<Image>();
            return o;
        }

        static GameObject Hijo(GameObject padre, string nombre)
        {
            GameObject o = new GameObject(nombre);
            o.transform.SetParent(padre.transform);
            return o;
        }

        static void Prefab<T>(string nombre) where T : MonoBehaviour, new()
        {
            GameObject o = Registrar(new GameObject(nombre));
            Rellenar(o.AddComponent<T>(), o);
            Engine.Prefab(o);
        }

        // Each engine-typed public field still empty gets an object named after the field; a prefab's own go inside it.
        static void Rellenar(MonoBehaviour mb, GameObject prefab)
        {
            foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type t = f.FieldType;
                // Fields already set, game-script types (no namespace) and types that are not
                // UnityEngine objects are skipped.
                if (f.GetValue(mb) != null || t.Namespace == null || !typeof(UnityEngine.Object).IsAssignableFrom(t)) continue;
                if (t == typeof(Sprite) || t == typeof(AudioClip))
                {
                    UnityEngine.Object recurso = (UnityEngine.Object)Activator.CreateInstance(t);
                    recurso.name = f.Name;
                    f.SetValue(mb, recurso);
                    continue;
                }
                string clave = alias.TryGetValue(f.Name, out string otro) ? otro : f.Name;
                GameObject o = null;
                // Outside prefabs, a GameObject field, an aliased field or an already registered
                // name reuses that object, so two scripts naming one panel share it.
                if (prefab == null && (t == typeof(GameObject) || otro != null || objetos.ContainsKey(clave)))
                {
                    objetos.TryGetValue(clave, out o);
                    if (o == null && otro != null) creados.TryGetValue(clave, out o);
                }
                if (o == null)
                {
                    o = t == typeof(Button) ? Boton(clave) : new GameObject(clave);
                    if (prefab != null) o.transform.SetParent(prefab.transform);
                    else (t == typeof(GameObject) ? objetos : creados)[clave] = o;
                    if (clave.StartsWith("btnCerrar")) o.AddComponent<CerrarVentana>();
                }
                if (t == typeof(GameObject)) { f.SetValue(mb, o); continue; }
                f.SetValue(mb, o.components.FirstOrDefault(t.IsInstanceOfType) ?? o.AddComponent(t));
            }
        }

        // Buttons that the code enables and disables, wired to the handler that their names imply.
        static void Cablear(GameObject juego, UniverseMap universo)
        {
            IdleUniverse game = juego.GetComponent<IdleUniverse>();
            Botones botones = juego.GetComponent<Botones>();
            Skills skills = juego.GetComponent<Skills>();
            foreach (FieldInfo f in typeof(Skills).GetFields().Where(f => f.FieldType == typeof(Button)))
            {
                // Two Skills buttons have field names that differ from the skill id they buy.
                string skill = f.Name == "pModulo" ? "poblacionModulo" : f.Name == "pRascacielos" ? "poblacionRascacielos" : f.Name;
                ((Button)f.GetValue(skills)).onClick.AddListener(() => skills.comprarSkill(skill));
            }
            game.btnSpacetrip.onClick.AddListener(() => game.btnSpacetrip.GetComponent<SpaceTrip>().iniciarViaje());
            game.btnHyperTravel.onClick.AddListener(botones.pantallaHyper);
            game.btnDerrick.onClick.AddListener(botones.pantallaDerricks);
            game.iconoDerricks.onClick.AddListener(botones.pantallaDerricks);
            game.iconoEdificioField.onClick.AddListener(() => botones.construirEdificio("field"));
            game.iconoEdificioRascacielos.onClick.AddListener(() => botones.construirEdificio("rascacielos"));
            game.iconoHangar.onClick.AddListener(() => botones.construirEdificio("hangar"));
            game.iconoAddField.onClick.AddListener(() => botones.asignarTrabajador("field"));
            game.iconoRemoveField.onClick.AddListener(() => botones.eliminarTrabajador("field"));
            game.iconoUniverseScreen.onClick.AddListener(botones.switchToUniverse);
            game.iconoArmy.onClick.AddListener(botones.pantallaArmy);
            game.iconoRuleta.onClick.AddListener(botones.pantallaRuleta);
            game.iconoDestruirPlaneta.onClick.AddListener(botones.pantallaDestruir);
            game.btnObjetos.onClick.AddListener(() => game.btnObjetos.GetComponent<Objetos>().abrirPantalla());
            universo.btnAtacar.onClick.AddListener(universo.atacar);
            foreach (GameObject o in Engine.objects.Where(o => o.GetComponent<CerrarVentana>() != null))
            {
                string ventana = o.name.Substring("btnCerrar".Length).Replace("pantalla", "").Replace("Pantalla", "").Replace("Ventana", "").ToLower();
                o.AddComponent<Button>().onClick.AddListener(() => o.GetComponent<CerrarVentana>().cerrarVentana(ventana));
            }
        }
    }
}
