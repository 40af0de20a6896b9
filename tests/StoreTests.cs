/*
 * Checks the no-ads purchase, the PlayGameServices sign-in and the achievements through GoogleIAB
 * and PlayGameServices objects that the tests read and drive directly. A purchase is started by
 * the button and completed either through reportPurchase or by an owned entry found on start. The
 * result is kept in the NoAds PlayerPrefs string, which also greys the button.
 */
using UnityEngine;
using Xunit;

/// <summary>No ads through the billing stand-in, Play Games through its stand-in.</summary>
public class StoreTests : Play
{
    const string NoAds = "com.integer.daretocross.noads";

    [Fact]
    public void No_ads_is_asked_for_fails_unpaid_and_can_be_asked_again()
    {
        Load("game");
        Input("wait 2");
        string said = Input(Tap("Btn_NoAds"));

        Assert.Contains("Btn_NoAds Pressd", said);
        Assert.Contains("GoogleIAB.purchaseProduct: " + NoAds + " not bought", said);
        // An unpaid request dims the button to half alpha but stores nothing, and the button can
        // still send another request.
        Assert.Equal(0.5f, Texture("Btn_NoAds").color.a);
        Assert.Equal("", PlayerPrefs.GetString("NoAds"));
        Assert.Contains("GoogleIAB.purchaseProduct", Input(Tap("Btn_NoAds")));
    }

    [Fact]
    public void A_reported_purchase_greys_the_button_and_is_kept_for_the_next_start()
    {
        Load("game");
        Input("wait 2");
        // Reporting the purchase directly completes it: one frame later the button is at 0.2
        // alpha, the flag is stored and further taps send no request.
        GoogleIAB.reportPurchase(NoAds);
        Input("wait 1");

        Assert.Equal(0.2f, Texture("Btn_NoAds").color.a);
        Assert.Equal("true", PlayerPrefs.GetString("NoAds"));
        Assert.DoesNotContain("GoogleIAB.purchaseProduct", Input(Tap("Btn_NoAds")));

        // A fresh Load reads the stored flag, so the button stays greyed.
        Load("game");
        Input("wait 1");
        Assert.Equal(0.2f, Texture("Btn_NoAds").color.a);
    }

    [Fact]
    public void An_owned_product_in_the_inventory_is_restored()
    {
        Load("game");
        // The owned product is added before any frame runs, so the inventory check made on start
        // finds it.
        GoogleIAB.owned.Add(new GooglePurchase { productId = NoAds });
        Input("wait 2");

        Assert.Equal(0.2f, Texture("Btn_NoAds").color.a);
        Assert.Equal("true", PlayerPrefs.GetString("NoAds"));
    }

    [Fact]
    public void Play_games_signs_in_only_on_android()
    {
        Load("game");
        // Sign-in happens within three frames only when android is set, and isSignG follows it.
        Assert.DoesNotContain("signed in", Input("wait 3"));
        Assert.False(GSConfig.isSignG);

        Load("game", android: true);
        Assert.Contains("PlayGameServices: signed in", Input("wait 3"));
        Assert.True(GSConfig.isSignG);
    }

    [Fact]
    public void Achievements_unlock_strictly_above_their_levels_and_only_on_a_device()
    {
        Load("game", android: true);
        // LevelsUnlocked 2 unlocks nothing and 3 unlocks ACH_1, so ACH_1 needs a value above 2.
        PlayerPrefs.SetInt("LevelsUnlocked", 2);
        GSConfig.checkAchievments();
        Assert.Empty(PlayGameServices.unlocked);

        PlayerPrefs.SetInt("LevelsUnlocked", 3);
        GSConfig.checkAchievments();
        Assert.Equal(new[] { GSConfig.ACH_1 }, PlayGameServices.unlocked);

        // Cleared so the next check shows only what a value of 11 unlocks: all five achievements,
        // in order.
        PlayGameServices.unlocked.Clear();
        PlayerPrefs.SetInt("LevelsUnlocked", 11);
        GSConfig.checkAchievments();
        Assert.Equal(new[] { GSConfig.ACH_1, GSConfig.ACH_2, GSConfig.ACH_3, GSConfig.ACH_4, GSConfig.ACH_5 }, PlayGameServices.unlocked);

        // Without android nothing unlocks even at 11, and the list is expected to be empty after
        // this Load although it was not cleared here.
        Load("game");
        PlayerPrefs.SetInt("LevelsUnlocked", 11);
        GSConfig.checkAchievments();
        Assert.Empty(PlayGameServices.unlocked);
    }
}
