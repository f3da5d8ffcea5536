// Does the engine's part: builds and plays the scene, then clicks each argument.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Kept so Click can reactivate them: after Build, the tests find PulldownBG out of reach of
/// GameObject.Find, which skips inactive objects.
/// </summary>
public class ShopScene {
    static GameObject pulldown, shop;
    static UnityAdsButton ads;
    /// <summary>
    /// Prints the state after Build, then after each argument, e.g. "darks=Finished" or "hat=2".
    /// </summary>
    static void Main(string[] args) {
        Build();
        Console.WriteLine("start -> " + Shows());
        foreach (string click in args) {
            Console.WriteLine(click + " -> " + Click(click));
        }
    }
    static GameObject Make(string name, GameObject parent = null) {
        GameObject g = new GameObject(name);
        // A null parent leaves a root object; the constructor already added it to
        // GameObject.scene.
        g.transform.parent = parent?.transform;
        return g;
    }
    static GameObject MakeButton(string name, bool interactable) {
        GameObject button = Make(name, shop);
        button.AddComponent<Button>().interactable = interactable;
        Make("Text", button);
        return button;
    }
    public static void Build() {
        // Lookups take the first match in this list, so an earlier Build's objects must go.
        GameObject.scene.Clear();
        GameObject root = Make("Shop");
        shop = Make("shop", pulldown = Make("PulldownBG", Make("Pulldown", Make("Panels", root))));
        ads = root.AddComponent<UnityAdsButton>();
        // Added after UnityAdsButton, which SaveInfo.Awake finds through FindObjectOfType when
        // Play runs.
        root.AddComponent<SaveInfo>();
        foreach (string colours in new[] { "pastels", "darks" }) {
            // Tags like "pastelsButton" let the tests find the locked button.
            MakeButton(colours, true).tag = colours + "AdButton";
            MakeButton(colours + "0", false).tag = colours + "Button";
        }
        // Sized before Play, since SaveInfo.Awake fills unlockedHats by its length.
        ads.hats = new GameObject[3];
        ads.unlockedHats = new bool[3];
        for (int i = 0; i < 3; i++) {
            MakeButton("hat" + i + "Button", true);
            MakeButton("hat" + i + "Switcher", false).AddComponent<Image>().enabled = false;
            Make("hat" + i + "Text", shop).AddComponent<Text>();
            ads.hats[i] = Make("hat" + i);
        }
        ads.alert = Make("alert");
        ads.alert.AddComponent<AlertScript>();
        ads.alert.AddComponent<Text>();
        // Shows lists the alert text only while it is active.
        ads.alert.SetActive(false);
        GameObject.Play();
    }
    public static string Click(params string[] clicks) {
        pulldown.SetActive(true);
        shop.SetActive(true);
        foreach (string click in clicks) {
            string[] parts = click.Split('=');
            if (parts[0] == "hat") {
                ads.SwitchHat(int.Parse(parts[1]));
            } else {
                // Set before OnButtonClick so the stub's Advertisement.Show hands it to the
                // callback.
                Advertisement.result = Enum.Parse<ShowResult>(parts[1]);
                ads.OnButtonClick(parts[0]);
            }
        }
        return Shows();
    }
    static string Unlocked(string button) {
        // The inverse of interactable, space first, for the first object so named; First throws if
        // none.
        return " " + !GameObject.scene.First(g => g.name == button).GetComponent<Button>().interactable;
    }
    public static string Shows() {
        string alert = ads.alert.activeSelf ? ", alert: " + ads.alert.GetComponent<Text>().text : "";
        return "pastels:" + Unlocked("pastels") + ", darks:" + Unlocked("darks") + ", hats:" + Unlocked("hat0Button") + Unlocked("hat1Button") + Unlocked("hat2Button") + ", shown: " + string.Join(" ", ads.hats.Select(h => h.activeSelf)) + alert;
    }
}
