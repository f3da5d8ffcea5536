/*
 * Unlocks shop items (pastel and dark palettes and numbered hats) after a rewarded ad plays to the
 * end, and keeps the shop buttons and the worn hat matching the unlock state. OnButtonClick stores
 * the requested item and shows an ad. HandleShowResult calls UnlockItem only when the ad finishes;
 * UnlockItem sets the flag, refreshes the buttons through OpenItem and saves. Start briefly shows
 * the shop panel so its tagged buttons can be found, applies the saved unlocks, then hides the
 * panel. The palette flags and the selected hat are static, so every instance shares them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class UnityAdsButton : MonoBehaviour {
    public string zoneId;
    public int rewardQty;
    public string item;
    public GameObject alert;
    public static int selectedHat = -1; // -1 is no hat, 0 is first hat
    public static bool unlockedPastels;
    public static bool unlockedDarks;
    /// <summary>
    /// Indexed by hat number, matching hats, so the item string "2" maps to unlockedHats[2] and
    /// hats[2].
    /// </summary>
    public bool[] unlockedHats;
    public GameObject[] hats;
    int numberhat;
	/// <summary>
	/// Lets DisablePanel hide the shop panel only once, after Start has refreshed its buttons.
	/// </summary>
	bool firstRun = true;
	
	void Start () {
		transform.Find ("Panels").transform.Find ("Pulldown").transform.Find ("PulldownBG").transform.Find("shop").gameObject.SetActive(true);
		transform.Find ("Panels").transform.Find ("Pulldown").transform.Find ("PulldownBG").gameObject.SetActive(true);
		OpenItem ("pastels");
		OpenItem ("darks");
		for (int i = 0; i < hats.Length; i++){
			OpenItem ("" + i);
		}
		DisablePanel ();
		// OpenItem shows each unlocked hat it refreshes, so this call restores the saved choice
		// afterwards.
		SwitchHat (selectedHat);
	}

    public void OnButtonClick(string itemToUnlock)
    {
        // Kept in a field because the ad callback receives only the result, and UnlockItem reads
        // it later.
        item = itemToUnlock;
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(zoneId, options);
    }
    public void SwitchHat(int hatNum) {
        for (int i = 0; i < hats.Length; i++) {
            hats[i].SetActive(false);
        }
        // A value of -1 leaves all hats hidden; any other value must be a valid index into hats.
        if (hatNum != -1) {
            hats[hatNum].SetActive(true);
        }
        selectedHat = hatNum;
        SaveInfo.SaveAll();
    }

    public void UnlockItem() {
        if (item == "pastels") {
            unlockedPastels = true;
            OpenItem("pastels");
            SaveInfo.SaveAll();
        } else if (item == "darks") {
            unlockedDarks = true;
            OpenItem("darks");
            SaveInfo.SaveAll();
        } else if (int.TryParse(item, out numberhat)) {
            unlockedHats[numberhat] = true;
            OpenItem(item);
            SaveInfo.SaveAll();
        }
    }
    /// <summary>
    /// The parameter item hides the field of the same name.
    /// </summary>
    void OpenItem(string item) {
		if (unlockedPastels == true && item == "pastels") {
			foreach(GameObject b in GameObject.FindGameObjectsWithTag ("pastelsButton")){
				b.GetComponent<Button>().interactable = true;
				GameObject.FindWithTag ("pastelsAdButton").GetComponent<Button>().interactable = false;
				GameObject.FindWithTag ("pastelsAdButton").transform.Find("Text").gameObject.SetActive(false);
			}
		}
		if (unlockedDarks == true && item == "darks") {
			foreach(GameObject b in GameObject.FindGameObjectsWithTag ("darksButton")){
				b.GetComponent<Button>().interactable = true;
				GameObject.FindWithTag ("darksAdButton").GetComponent<Button>().interactable = false;
				GameObject.FindWithTag ("darksAdButton").transform.Find("Text").gameObject.SetActive(false);
			}
		}
        // Because && short-circuits, unlockedHats is read only for numeric strings. Object names
        // are built from the number, so "2" gives hat2Button, hat2Switcher and hat2Text.
        if (int.TryParse(item, out numberhat) && unlockedHats[numberhat] == true) {
            for (int i = 0; i < hats.Length; i++) {
                hats[i].SetActive(false);
            }
            GameObject.Find("hat" + item + "Button").GetComponent<Button>().interactable = false;
            GameObject.Find("hat" + item + "Button").transform.Find("Text").gameObject.SetActive(false);
            GameObject.Find("hat" + item + "Switcher").GetComponent<Image>().enabled = true;
            GameObject.Find("hat" + item + "Switcher").GetComponent<Button>().interactable = true;
            GameObject.Find("hat" + item + "Text").GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
            hats[numberhat].SetActive(true);
        }
    }
	public void DisablePanel(){
		if (firstRun == true) {
			transform.Find ("Panels").transform.Find ("Pulldown").transform.Find ("PulldownBG").transform.Find ("shop").gameObject.SetActive (false);
			transform.Find ("Panels").transform.Find ("Pulldown").transform.Find ("PulldownBG").gameObject.SetActive (false);
			firstRun = false;
		}
	}
    public void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Only a finished ad unlocks the item; skipped and failed ads grant nothing, and
            // rewardQty is only logged.
            case ShowResult.Finished:
                Debug.Log("Video completed. User rewarded " + rewardQty + " credits.");
                UnlockItem();
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");
                break;
            case ShowResult.Failed:
                alert.GetComponent<AlertScript>().GeneralAlert("Sorry, the ad was not shown. Either Priority Delivery couldn't connect to the advertisement servers, or your device is not connected to a network.");
                Debug.LogError("Video failed to show.");
                break;
        }
    }
}
