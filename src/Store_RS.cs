/*
 * Sells one no-ads product through Google Play billing and greys out its button once the product
 * is owned. Start applies the saved flag, initialises billing, attaches the handlers and queries
 * the product. Update sends left clicks to ButtonDown unless the more-games view is showing. A
 * purchase or an owned item found by the query saves the NoAds flag and sets the button alpha to
 * 0.2.
 */
using UnityEngine;
using System.Collections.Generic;

public class Store_RS : MonoBehaviour {
	public GUITexture Btn_NoAds;
	
	/// <summary>
	/// True from the start of a purchase until its success or failure event, so repeated clicks
	/// cannot start a second purchase.
	/// </summary>
	private bool onTimeclick;
	
	private bool mgamesclicked;

#region StoreMainFun

	void Start () {
		checkLocks();
		//Used for Android Inapp 
		string key = @"YOUR_GOOGLE_PLAY_LICENSE_KEY";
		GoogleIAB.init( key );
		// The handlers are attached before queryInventory so that the query's result event reaches
		// them.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		onTimeclick=false;
		//query the inventory of known SKUs on Google Play
		string[] skus = new string[] {
			"com.integer.daretocross.noads"
		};
		GoogleIAB.queryInventory( skus );
		
		
	}
	void Update () {
			//Mouse click for all buttons
			if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
			{
				ButtonDown(Input.mousePosition);
			}
	}
	private void ButtonDown(Vector2 position){
		
				// The alpha test is the ownership check: an owned product leaves alpha at 0.2,
				// below the 0.5 threshold.
				if(Btn_NoAds.GetScreenRect().Contains(position) && !onTimeclick)
		if(Btn_NoAds.enabled){
			if(Btn_NoAds.color.a >=0.5f)
			{
					Debug.Log("Btn_NoAds");
					GoogleIAB.purchaseProduct("com.integer.daretocross.noads", "payload that gets stored and returned");
					onTimeclick=true;
			}
		}
	}
#endregion
#region CheckFunctions
	void checkLocks(){
		if(PlayerPrefs.GetString(gameEnum.NoAds)=="true"){
						Btn_NoAds.color=new Color(0.5f,0.5f,0.5f,0.2f);
						print(" No Ads Done  ");
		}
	  }
	#endregion
	#region InAppPurchase Functions
	void purchaseSucceededEvent ( GooglePurchase purchase )
	{
		onTimeclick=false;
		if(purchase.productId=="com.integer.daretocross.noads")
		{
		PlayerPrefs.SetString(gameEnum.NoAds,"true");
		Btn_NoAds.color=new Color(0.5f,0.5f,0.5f,0.2f);
		print(" No Ads Done  ");
		}
		checkLocks();
	}
	
	
	void purchaseFailedEvent( string error, int code )
	{
		onTimeclick=false;
	}
	
	
	void queryInventoryFailedEvent( string error )
	{
	}
	
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		// Restores an earlier purchase, so the button also stays greyed on later runs.
		foreach(GooglePurchase purchase in purchases)
		{
			if(purchase.productId=="com.integer.daretocross.noads")
			{
				PlayerPrefs.SetString(gameEnum.NoAds,"true");
				Btn_NoAds.color=new Color(0.5f,0.5f,0.5f,0.2f);
			}
		}
		checkLocks();
	}
	#endregion
}
