/*
 * Loads the sound and music on/off settings from the PlayerPrefs key "config" at Awake and applies
 * them. It keeps the two Toggles and the flags in step and starts or stops the music source.
 * Globals.volumenSnd carries the sound setting to other code, and save hands off to
 * SaveLoad.SaveGame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Config : MonoBehaviour
{
    static IdleUniverse game;
    public bool soundOn;
    public bool musicOn;
    public Toggle toggleSound;
    public Toggle toggleMusic;

    void Awake()
    {
        game = IdleUniverse.idleUniverse;
        cargarValores();
    }


    void Update()
    {
       
    }

    public void cargarValores() {
        if (PlayerPrefs.HasKey("config")) {
            // Stored as "sound,music": "True,False" gives soundOn true, musicOn false, sound
            // volume 1 and music volume 0. bool.Parse throws on other words, and a value without a
            // comma throws IndexOutOfRangeException.
            string[] v = PlayerPrefs.GetString("config").Split(new char[] { ',' });
            soundOn = bool.Parse(v[0]);
            musicOn = bool.Parse(v[1]);

            Globals.volumenSnd = soundOn ? 1.0f : 0f;
            Globals.volumenMusic = musicOn ? 0.4f : 0f;
            checkValues();
        }
        else {
            // With no saved key only the flags are set; the toggles and Globals volumes are left
            // as they are.
            soundOn = true;
            musicOn = true;
        }

    }

    void checkValues() {
        if (musicOn) {
            // Index 1 is the second AudioSource found on game or its parents; the music flag plays
            // and stops this one.
            game.GetComponentsInParent<AudioSource>()[1].Play();
            toggleMusic.isOn = true;
        }
        else {
            game.GetComponentsInParent<AudioSource>()[1].Stop();
            toggleMusic.isOn = false;
        }

        if (soundOn) {
            toggleSound.isOn = true;
        }
        else {
            toggleSound.isOn = false;
        }

        toggleSnd();
        toggleMsc();
    }

    public void abrirPantalla() {
        game.pantallaConfig.SetActive(true);
        game.btnCerrarPantallaConfig.SetActive(true);
    }

    public void toggleSnd(){
        
        if (toggleSound.isOn)
        {
            Globals.volumenSnd = 1.0f;
            soundOn = true;
        }
        else
        {
            Globals.volumenSnd = 0f;
            soundOn = false;
        }
    }

    public void toggleMsc() {
        if (toggleMusic.isOn) {
            game.GetComponentsInParent<AudioSource>()[1].Play();
            musicOn = true;
        }
        else {
            game.GetComponentsInParent<AudioSource>()[1].Stop();
            musicOn = false;
        }
    }

    public void save() {
        game.GetComponent<SaveLoad>().SaveGame();
    }
}
