/*
 * Exposes an icon image and a text label; it has no behaviour.
 */
using UnityEngine.UI;
using UnityEngine;

public class PanelAchievementUnlocked : MonoBehaviour {

    public Image icon;
    public Text texto;
   
}
