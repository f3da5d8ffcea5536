/*
 * Shows a message by putting it in this object's Text and activating it.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlertScript : MonoBehaviour {
    public void GeneralAlert(string message) {
        gameObject.GetComponent<Text>().text = message;
        gameObject.SetActive(true);
    }
}
