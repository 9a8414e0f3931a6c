/*
 * Plays named sound effects through the AudioSource on the same GameObject. Other scripts call
 * playSound with a clip name. The switch maps that name to the matching clip field, which is
 * assigned in the Inspector, and plays it with PlayOneShot at the shared Globals.volumenSnd level.
 * PlayOneShot lets overlapping effects play together instead of cutting each other off.
 */
using UnityEngine;

public class Sonido : MonoBehaviour {

    AudioSource source;

    public AudioClip buttonLow;
    public AudioClip levelUp;
    public AudioClip warn;
    public AudioClip ok;
    public AudioClip alarm;
    public AudioClip tap;
    public AudioClip pim;
    public AudioClip deny;
    public AudioClip achiev;
    public AudioClip build;
    public AudioClip skill;
    public AudioClip hyper;
    public AudioClip ruleta;
    public AudioClip win;
    public AudioClip lose;
    public AudioClip msg;
    public AudioClip imafiring;
    public AudioClip laser;
    public AudioClip explosion;
    

	// Use this for initialization
	void Start () {
        // playSound depends on this cached reference, so it must not be called before Start has
        // run on this object.
        source = GetComponent<AudioSource>();
        
	}
    
    public void playSound(string s)
    {
        // Names are matched exactly and case-sensitively; any other name falls through every case
        // and plays nothing.
        switch (s)
        {
            case "buttonLow":
                source.PlayOneShot(buttonLow, Globals.volumenSnd);
                break;
            case "levelUp":
                source.PlayOneShot(levelUp, Globals.volumenSnd);
                break;
            case "warn":
                source.PlayOneShot(warn, Globals.volumenSnd);
                break;
            case "ok":
                source.PlayOneShot(ok, Globals.volumenSnd);
                break;
            case "alarm":
                // The alarm plays 0.3 below the shared volume, e.g. a volume of 0.8 becomes 0.5.
                source.PlayOneShot(alarm, Globals.volumenSnd-0.3f);
                break;
            case "tap":
                source.PlayOneShot(tap, Globals.volumenSnd);
                break;
            case "pim":
                source.PlayOneShot(pim, Globals.volumenSnd);
                break;
            case "deny":
                source.PlayOneShot(deny, Globals.volumenSnd);
                break;
            case "achiev":
                // The achievement sound plays 0.4 below the shared volume, e.g. 1.0 becomes 0.6.
                source.PlayOneShot(achiev, Globals.volumenSnd-0.4f);
                break;
            case "build":
                source.PlayOneShot(build, Globals.volumenSnd);
                break;
            case "skill":
                source.PlayOneShot(skill, Globals.volumenSnd);
                break;
            case "hyper":
                source.PlayOneShot(hyper, Globals.volumenSnd);
                break;
            case "ruleta":
                source.PlayOneShot(ruleta, Globals.volumenSnd);
                break;
            case "win":
                source.PlayOneShot(win, Globals.volumenSnd);
                break;
            case "lose":
                source.PlayOneShot(lose, Globals.volumenSnd);
                break;
            case "msg":
                source.PlayOneShot(msg, Globals.volumenSnd);
                break;
            case "imafiring":
                source.PlayOneShot(imafiring, Globals.volumenSnd);
                break;
            case "laser":
                source.PlayOneShot(laser, Globals.volumenSnd);
                break;
            case "explosion":
                source.PlayOneShot(explosion, Globals.volumenSnd);
                break;
        }
    }

}
