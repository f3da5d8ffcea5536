/*
 * Drives the shop through ShopScene.Click and checks Shows' state string. The constructor runs
 * before each test, emptying PlayerPrefs in memory and rebuilding the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests {
    const string locked = "pastels: False, darks: False, hats: False False False, shown: False False False";
    public ShopTests() {
        PlayerPrefs.DeleteAll();
        ShopScene.Build();
    }
    [Fact]
    public void FinishedAdUnlocksItsItem() {
        // Expects pastels and hat 1 unlocked, hat 1 shown, and "shop" to unlock nothing.
        Assert.Equal("pastels: True, darks: False, hats: False True False, shown: False True False", ShopScene.Click("pastels=Finished", "1=Finished", "shop=Finished"));
        Assert.True(GameObject.FindWithTag("pastelsButton").GetComponent<Button>().interactable);
    }
    [Fact]
    public void SwitchHatShowsOnlyThatHat() {
        Assert.EndsWith("shown: False False True", ShopScene.Click("hat=2"));
        Assert.Equal(locked, ShopScene.Click("hat=-1"));
    }
    [Fact]
    public void NewSceneRestoresWhatWasSaved() {
        ShopScene.Click("darks=Finished", "1=Finished", "2=Finished", "hat=1");
        // Build clears only the scene, so restored unlocks must come from PlayerPrefs.
        ShopScene.Build();
        Assert.Null(GameObject.Find("PulldownBG"));
        Assert.Equal("pastels: False, darks: True, hats: False True True, shown: False True False", ShopScene.Shows());
    }
    [Fact]
    public void FailedAdShowsAlertAndUnlocksNothing() {
        // Skipped leaves everything locked with no alert; Failed adds the alert.
        Assert.Equal(locked, ShopScene.Click("darks=Skipped"));
        Assert.StartsWith(locked + ", alert: Sorry, the ad was not shown.", ShopScene.Click("darks=Failed"));
    }
}
