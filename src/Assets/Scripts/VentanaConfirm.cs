/*
 * Holds the message text and yes/no buttons of a confirmation window.
 */
using UnityEngine;
using UnityEngine.UI;

public class VentanaConfirm : MonoBehaviour {
    
    public Text texto;
    public Button btnYes;
    public Button btnNo;
}
