// Stand-ins for the Prime31 plug-ins for Google Play billing (GoogleIAB*, GooglePurchase, GoogleSkuInfo,
// Prime31.Utils) and Play Games (PlayGameServices, GPGManager): billing and sign-in services, not rebuilt.
// Billing answers unpaid, on a later frame as the real service does: the inventory holds no purchase and a
// purchase fails. Only a test's own call (internal members) may report a purchase or an owned product.
// Play Games signs a local player in on a later frame and records each achievement unlocked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GooglePurchase
{
    public string productId;

    public override string ToString() { return productId; }
}

public class GoogleSkuInfo
{
}

public class GoogleIAB
{
    /// <summary>Products a test says are owned; nothing else adds to it.</summary>
    internal static List<GooglePurchase> owned = new List<GooglePurchase>();

    public static void init(string publicKey) { }

    public static void queryInventory(string[] skus)
    {
        List<GooglePurchase> purchases = owned.Where(p => skus.Contains(p.productId)).ToList();
        Engine.Later(() => GoogleIABManager.Inventory(purchases, new List<GoogleSkuInfo>()));
    }

    public static void purchaseProduct(string sku, string developerPayload)
    {
        Debug.Log("GoogleIAB.purchaseProduct: " + sku + " not bought: no billing service here, so nothing is paid");
        Engine.Later(() => GoogleIABManager.NotBought("unpaid", 1));
    }

    /// <summary>For tests only: the store reports that the product was bought.</summary>
    internal static void reportPurchase(string sku)
    {
        Engine.Later(() => GoogleIABManager.Bought(new GooglePurchase { productId = sku }));
    }
}

public class GoogleIABManager
{
    public static event Action<GooglePurchase> purchaseSucceededEvent;
    public static event Action<string, int> purchaseFailedEvent;
    public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
    public static event Action<string> queryInventoryFailedEvent;

    internal static void Bought(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
    internal static void NotBought(string error, int response) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, response); }
    internal static void Inventory(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus); }
}

namespace Prime31
{
    public class Utils
    {
        public static void logObject(object obj) { Debug.Log("[" + string.Join(", ", ((IEnumerable)obj).Cast<object>()) + "]"); }
    }
}

public class PlayGameServices
{
    /// <summary>The achievements unlocked, in order.</summary>
    internal static List<string> unlocked = new List<string>();

    public static void init(string clientId, bool requestAppState, bool fetchMetadata, bool pauseWhileShowing)
    {
        Engine.Later(() => GPGManager.SignIn("local player"));
    }

    public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
    {
        unlocked.Add(achievementId);
        Debug.Log("PlayGameServices.unlockAchievement: " + achievementId);
    }
}

public class GPGManager
{
    public static event Action<string> authenticationSucceededEvent;

    internal static void SignIn(string player)
    {
        Debug.Log("PlayGameServices: signed in as " + player);
        if (authenticationSucceededEvent != null) authenticationSucceededEvent(player);
    }
}
