/*
 * Moves the shop's unlocks and chosen hat between UnityAdsButton's statics, its unlockedHats array
 * and PlayerPrefs. Awake loads them when Play runs, giving -1 when no hat is saved and locked for
 * absent keys; SaveAll stores one key per hat index, e.g. "0", and then calls PlayerPrefs.Save.
 */
using UnityEngine;

public class SaveInfo : MonoBehaviour {
    public static void SaveAll() {
        bool[] hats = FindObjectOfType<UnityAdsButton>().unlockedHats;
        PlayerPrefs.SetInt("selectedHat", UnityAdsButton.selectedHat);
        PlayerPrefs.SetInt("pastels", UnityAdsButton.unlockedPastels ? 1 : 0);
        PlayerPrefs.SetInt("darks", UnityAdsButton.unlockedDarks ? 1 : 0);
        for (int i = 0; i < hats.Length; i++) {
            PlayerPrefs.SetInt("" + i, hats[i] ? 1 : 0);
        }
        PlayerPrefs.Save();
    }
    void Awake() {
        bool[] hats = FindObjectOfType<UnityAdsButton>().unlockedHats;
        UnityAdsButton.selectedHat = PlayerPrefs.GetInt("selectedHat", -1);
        UnityAdsButton.unlockedPastels = PlayerPrefs.GetInt("pastels", 0) == 1;
        UnityAdsButton.unlockedDarks = PlayerPrefs.GetInt("darks", 0) == 1;
        for (int i = 0; i < hats.Length; i++) {
            hats[i] = PlayerPrefs.GetInt("" + i, 0) == 1;
        }
    }
}
