/*
 * Connects the Soomla store to the game. On first start it initializes the store with
 * My_Soomla_Shop_Items and subscribes this component to the StoreEvents events. Only the market
 * purchase event does real work: it matches the item ID to a shell pack, adds the shells to
 * GameInfoController's balance, saves locally and through Social_Controller, refreshes the shop
 * and game-over windows, and sends an analytics design event. Setup depends on
 * GameInfoController.control.need_to_initialise, so a later Start that finds the flag cleared
 * skips both initialization and subscription.
 */
using System.Collections.Generic;
using Soomla;
using Soomla.Store;
using GameAnalyticsSDK;
using UnityEngine;
using UnityEngine.UI;

public class Soomla_Store_Controller : MonoBehaviour {
	/// <summary>
	/// Public instance field. Awake fills it with this component when it is empty, and destroys the
	/// GameObject when it already points to a different instance.
	/// </summary>
	public Soomla_Store_Controller control;
	
	void Awake()
	{
		if (control == null)
		{
			control = this;
		}
		else if (control != this)
		{
            Destroy(gameObject);
		}
		
	}
	
	void Start() {
		// The flag is cleared right after Initialize, so Initialize and Activate_Listeners run
		// together only while it is still set. Subscribing a second time would add duplicate
		// delegates, and each handler would then fire twice per event.
		if (GameInfoController.control.need_to_initialise) {
			SoomlaStore.Initialize (new My_Soomla_Shop_Items ());
			GameInfoController.control.need_to_initialise = false;

			Activate_Listeners ();
			Debug.Log ("Initializing SOOMLA, can be only once!");
		}
	}

	/// <summary>
	/// Handlers are added with += to static StoreEvents delegates, and nothing in this class
	/// removes them.
	/// </summary>
	void Activate_Listeners() {

		StoreEvents.OnMarketPurchase += onMarketPurchase;
		StoreEvents.OnMarketRefund += onMarketRefund;
		StoreEvents.OnItemPurchased += onItemPurchased;
		StoreEvents.OnGoodEquipped += onGoodEquipped;
		StoreEvents.OnGoodUnEquipped += onGoodUnequipped;
		StoreEvents.OnGoodUpgrade += onGoodUpgrade;
		StoreEvents.OnBillingSupported += onBillingSupported;
		StoreEvents.OnBillingNotSupported += onBillingNotSupported;
		StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
		StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;
		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
		StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
		StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
		StoreEvents.OnMarketPurchaseDeferred += onMarketPurchaseDeferred;
		StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
		StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
		StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
		StoreEvents.OnUnexpectedStoreError += onUnexpectedStoreError;
		StoreEvents.OnVerificationStarted += onVerificationStarted;
		StoreEvents.OnIabServiceStarted += onIabServiceStarted;
		StoreEvents.OnIabServiceStopped += onIabServiceStopped;
	}


	/// <summary>
	/// Only logs the numeric code through Soomla's logger, under the tag string as written.
	/// </summary>
	public void onUnexpectedStoreError(int errorCode) {
		SoomlaUtils.LogError("ExampleEventHandler", "error with code: " + errorCode);
	}
	/// <summary>
	/// Soomla calls this after a real-money purchase completes. The item ID is tested against each
	/// pack ID with separate ifs, but the IDs are distinct, so at most one branch runs. An unknown
	/// ID changes no balance and only refreshes the character-shop label.
	/// </summary>
	public void onMarketPurchase(PurchasableVirtualItem pvi, string payload,	Dictionary<string, string> extra)
	{
		if (GameInfoController.control.BUILDMODE == GameInfoController.BuildMode.debug){
			GameInfoController.control.DebugTxt ("onMarketPurchase: " + pvi.ID);
		}
		if(pvi.ID == "shells_1") {
			Debug.Log ("bought shells!!!!");

			// The shells are added before Save, so the local and cloud copies include the
			// purchase: 2000 shells become 2150 on disk.
			GameInfoController.control.playerShells += 150;
			GameInfoController.control.Save();
			Social_Controller.control.SaveCloud ();

			// Update_Shells shows playerShells, so it must run after the increment to show the new
			// total.
			GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Clicked_Close_Window();
			GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Update_Shells();

			// The message body puts the amount before the translated word for shells, and the
			// title is empty.
			MobileNativeMessage message = new MobileNativeMessage(string.Empty, "+150 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells), GameInfoController.TranslateWord(GameInfoController.Word.okay));
			GameAnalytics.NewDesignEvent("Bough Shells:+150");
		}

		if(pvi.ID == "shells_2") {
			Debug.Log ("bought shells!!!!");
			
			GameInfoController.control.playerShells += 400;
			GameInfoController.control.Save();
			Social_Controller.control.SaveCloud ();
			
			GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Clicked_Close_Window();
			GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Update_Shells();

			MobileNativeMessage message = new MobileNativeMessage(string.Empty, "+400 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells), GameInfoController.TranslateWord(GameInfoController.Word.okay));
			GameAnalytics.NewDesignEvent("Bough Shells:+400");
		}

		if(pvi.ID == "shells_3") {
			Debug.Log ("bought shells!!!!");
			
			GameInfoController.control.playerShells += 1150;
			GameInfoController.control.Save();
			Social_Controller.control.SaveCloud ();
			
			GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Clicked_Close_Window();
			GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Update_Shells();

			MobileNativeMessage message = new MobileNativeMessage(string.Empty, "+1150 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells), GameInfoController.TranslateWord(GameInfoController.Word.okay));
			GameAnalytics.NewDesignEvent("Bough Shells:+1150");
		}

		if(pvi.ID == "shells_4") {
			Debug.Log ("bought shells!!!!");
			
			GameInfoController.control.playerShells += 3000;
			GameInfoController.control.Save();
			Social_Controller.control.SaveCloud ();
			
			GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Clicked_Close_Window();
			GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Update_Shells();

			MobileNativeMessage message = new MobileNativeMessage(string.Empty, "+3000 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells), GameInfoController.TranslateWord(GameInfoController.Word.okay));
			GameAnalytics.NewDesignEvent("Bough Shells:+3000");
		}


		// The special offer hides the offer button's grandparent panel on the game-over window
		// instead of closing the buy window.
		if(pvi.ID == "shells_special_offer_1") {
			Debug.Log ("bought shells!!!!");
			
			GameInfoController.control.playerShells += 1000;
			GameInfoController.control.Save();
			Social_Controller.control.SaveCloud ();
			
			GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().specialoffer_button.transform.parent.parent.gameObject.SetActive(false);
			GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Update_Shells();
			
			MobileNativeMessage message = new MobileNativeMessage(string.Empty, "+1000 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells), GameInfoController.TranslateWord(GameInfoController.Word.okay));
			GameAnalytics.NewDesignEvent("Bough Shells:Special Offer +1000");
		}

		// Runs for every purchase ID. The null check skips the update when the character-shop
		// label is unassigned. Format n0 adds group separators and no decimals, so 12500 shows as
		// 12,500 under an English culture.
		if (GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window> ().charshop_shells_txt != null) {
			GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().charshop_shells_txt.text = GameInfoController.control.playerShells.ToString("n0");
		}

	}

	/// <summary>
	/// The remaining handlers are empty, so every event subscribed in Activate_Listeners has a
	/// matching method that does nothing.
	/// </summary>
	public void onMarketRefund(PurchasableVirtualItem pvi) {}
	public void onItemPurchased (PurchasableVirtualItem pvi, string payload) {}
	public void onGoodEquipped(EquippableVG good) {}
	public void onGoodUnequipped(EquippableVG good) {}
	public void onGoodUpgrade(VirtualGood good, UpgradeVG currentUpgrade) {}
	public void onBillingSupported() {}
	public void onBillingNotSupported() {}
	public void onMarketPurchaseStarted(PurchasableVirtualItem pvi) {}
	public void onItemPurchaseStarted (PurchasableVirtualItem pvi) {}
	public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi) {}
	public void onMarketPurchaseDeferred(PurchasableVirtualItem pvi, string payload) {}
	public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded) {}
	public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {}
	public void onRestoreTransactionsStarted() {}
	public void onRestoreTransactionsFinished (bool success) {}
	public void onVerificationStarted(PurchasableVirtualItem pvi) {}
	public void onSoomlaStoreInitialized () {}
	public void onIabServiceStarted() {}
	public void onIabServiceStopped() {}


}
