// Stand-in for the maker's ads-and-share SDK (gameConfigs, GameConfigs2015, WebViewTest): ads and the
// phone's share sheet, not rebuilt. Each call prints what it was asked for; there is no web view here.
using UnityEngine;

public class gameConfigs
{
    public static gameConfigs mee = new gameConfigs();

    public static string MENU_page = "MENU_page";
    public static string INGAME_page = "INGAME_page";
    public static string LEVELFAIL_page = "LEVELFAIL_page";

    /// <summary>True on an Android device.</summary>
    public static bool ForMobile { get { return Application.platform == RuntimePlatform.Android; } }

    public static void moreGames() { Debug.Log("gameConfigs.moreGames: asked"); }

    public void runActions(string page) { Debug.Log("gameConfigs.runActions: ad placement " + page); }
    public void hideGplusBar() { Debug.Log("gameConfigs.hideGplusBar: asked"); }
    public void shareWhatsapp(string text) { Debug.Log("share on WhatsApp: " + text); }
    public void shareFBMessenger(string text) { Debug.Log("share on Messenger: " + text); }
    public void shareTwitter(string text) { Debug.Log("share on Twitter: " + text); }
}

public class GameConfigs2015
{
    public static void shareNew() { Debug.Log("GameConfigs2015.shareNew: share sheet for Facebook"); }
}

public class WebViewTest
{
    /// <summary>Stays false: no web view here.</summary>
    public static bool ismoreGamesShowing;
}
