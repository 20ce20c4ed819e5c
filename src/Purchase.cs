using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Unity IAP listener. The controller and extension references are static, so one initialization is
/// shared by every instance of this component, including instances in later scenes.
/// </summary>
public class Purchase : MonoBehaviour, IStoreListener
{
	private static IStoreController m_StoreController;
	private static IExtensionProvider m_StoreExtensionProvider;
	private static Dictionary<string, int> firstProductMap;
	private static Action<bool> resultCallback;
	private static Dictionary<string, int> secondProductMap;
	/// <summary>
	/// Product ID for ad removal. Several Buy* methods buy it, and ProcessPurchase maps it to the
	/// "adds" flag.
	/// </summary>
	public static String kProductIDConsumable = "addsremove";
	/// <summary>
	/// Parallel to vjProductID. Index i holds the store ID whose display name is vjProductID[i],
	/// for example "jet_black" and "Jet Black" at index 1. Reordering one array without the other
	/// makes BuyProductAuto buy the wrong car and makes ProcessPurchase unlock the wrong one.
	/// </summary>
	public static String[] vjProductIDConsumable = new String[] { "lucky", "jet_black", "blood_shot", "ghost_buster", "electricity", "dethrow", "mr.king", "red_toy", "fogger", "lucky_bullet" };
	/// <summary>
	/// BuyProductAuto accepts these display names, and ProcessPurchase uses them as the saved
	/// unlock keys.
	/// </summary>
	public static String[] vjProductID = new String[] { "Lucky", "Jet Black", "Blood Shot", "Ghost Buster", "Electricity", "Dethrow", "Mr.King", "Red Toy", "Fogger", "Lucky Bullet" };
	public static String kProductIDAutoConsumable = "autoconsumable";
	public static String kProductIDSuperTrackConsumable = "superconsumable";
	public static String kProductIDNonConsumable = "nonconsumable";
	public static String kProductIDSubscription = "subscription";
	//Consumable id
	public static String kProductNameGoogleConsumable = "tracks";
	/// <summary>
	/// OnPurchaseFailed matches this value as a literal, so a change here must be repeated there.
	/// </summary>
	public static String kProductNameGoogleAutoConsumable = "auto_with_power";
	//Non-Consumable id
	public static String kProductNameGoogleNonConsumable = "gold_coins_100";
	/// <summary>
	/// OnPurchaseFailed matches this value as a literal, so a change here must be repeated there.
	/// </summary>
	public static String kProductNameGoogleSuperTrackConsumable = "com.unity3d.autorace.tracks";
	//Subscription
	private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
	private static string kProductNameGooglePlaySubscription = "com.aldelia.AutoRace";

	private static string kProductNameGooglePlayConsumable = "com.aldelia.AutoRace";
	private static string kProductNameGooglePlayNonConsumable = "com.aldelia.AutoRace";

	void Start ()
	{
	 
		// Initialization happens only while the shared controller is still null, so a second
		// instance does not register the catalog again.
		if (m_StoreController == null) 
		{	
			InitializePurchasing ();
		}

	}

	public void InitializePurchasing() 
	{
		// Both references are set only in OnInitialized, so this skips the work only after a
		// successful initialization.
		if (IsInitialized()) 
		{ 
			return;
		}

		// Products added without an IDs table use the same ID on every store.
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		//for addremove
		builder.AddProduct(kProductIDConsumable, ProductType.Consumable);

		//car product purchase
		builder.AddProduct(vjProductIDConsumable[0], ProductType.Consumable);
		builder.AddProduct(vjProductIDConsumable[1], ProductType.Consumable);
		builder.AddProduct (vjProductIDConsumable [2], ProductType.Consumable);
		builder.AddProduct (vjProductIDConsumable [3], ProductType.Consumable);
		builder.AddProduct (vjProductIDConsumable [4], ProductType.Consumable);
		builder.AddProduct (vjProductIDConsumable [5], ProductType.Consumable);
		builder.AddProduct (vjProductIDConsumable [6], ProductType.Consumable);
		builder.AddProduct (vjProductIDConsumable [7], ProductType.Consumable);
		// Registration order does not matter, because every lookup is by ID.
		builder.AddProduct (vjProductIDConsumable [9], ProductType.Consumable);
		builder.AddProduct (vjProductIDConsumable [8], ProductType.Consumable);


		builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable);

		//For Subscription
		builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs(){
			{kProductNameAppleSubscription, AppleAppStore.Name},{kProductNameGooglePlaySubscription,GooglePlay.Name},
		});
		//For auto
		builder.AddProduct (kProductIDAutoConsumable, ProductType.Consumable, new IDs () {
			{ kProductNameGoogleAutoConsumable, GooglePlay.Name }
		});
		//For supertrack
		builder.AddProduct (kProductIDSuperTrackConsumable, ProductType.Consumable, new IDs () {
			{ kProductNameGoogleSuperTrackConsumable, GooglePlay.Name }
		});

		// Initialization is asynchronous. The outcome arrives in OnInitialized or
		// OnInitializeFailed, and purchases fail with a log message until then.
		UnityPurchasing.Initialize(this, builder);
	}


	private bool IsInitialized()
	{
		// Both references are assigned together, so either one being null means setup has not
		// finished.
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}


	public void BuyConsumable()
	{
		
		BuyProductID(kProductIDConsumable);
	}
	public void BuyNonConsumable() 
	{
		BuyProductID(kProductIDNonConsumable);
	}
	public void BuySubscription() 
	{
		BuyProductID(kProductIDSubscription);
	}

	/// <summary>
	/// This method and the Buyaddremove* variants all buy the same ad-removal product; only the
	/// method names differ.
	/// </summary>
	public void BuyHitPower() {

		BuyProductID (kProductIDConsumable);

	}
	public void Buyaddremove()
	{
		BuyProductID(kProductIDConsumable);
	}
	public void Buyaddremoveweek()
	{
		BuyProductID(kProductIDConsumable);
	}
	public void Buyaddremovepermanent()
	{
		BuyProductID(kProductIDConsumable);
	}

	/// <summary>
	/// There is no return value. Each failure only logs, and the outcome of a started purchase
	/// arrives later in ProcessPurchase or OnPurchaseFailed.
	/// </summary>
	public void BuyProductID(string productId)
	{
		if (IsInitialized()) 
		{
			// WithID gives null for any ID that was not registered in InitializePurchasing.
			Product product = m_StoreController.products.WithID(productId);
			if (product != null && product.availableToPurchase) 
			{
				Debug.Log (string.Format ("Purchasing product asychronously: '{0}'", product.definition.id));
				m_StoreController.InitiatePurchase (product);
			} 
			else 
			{
				Debug.Log ("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
			}
		} 
		else 
		{
			Debug.Log("BuyProductID FAIL. Not initialized.");
		}
	}
	public void BuyProductAuto(string productId)
	{


		// Expects a display name from vjProductID, not a store ID. Any other string, including
		// null, matches no case and buys nothing.
		switch (productId) 
		{
		case "Lucky":
			{
				BuyProductID (vjProductIDConsumable[0]);
				break;	
			}
		
		case "Jet Black":
			{
				BuyProductID (vjProductIDConsumable[1]);
				break;
			}
		case "Blood Shot":
			{
				BuyProductID (vjProductIDConsumable[2]);
				break;		
			}


		case "Ghost Buster":
			{
				BuyProductID (vjProductIDConsumable[3]);
				break;
			}
		
		case "Electricity":
			{
				BuyProductID (vjProductIDConsumable[4]);
				break;	
			}
		
		case "Dethrow":
			{
				BuyProductID (vjProductIDConsumable[5]);
				break;	
			}
			
		case "Mr.King":
			{
				BuyProductID (vjProductIDConsumable[6]);
				break;	
			}
			
		case "Red Toy":
			{
				BuyProductID (vjProductIDConsumable[7]);
				break;	
			}
		case "Fogger":
			{
				BuyProductID (vjProductIDConsumable[8]);
				break;	
			}
		case "Lucky Bullet":
			{
				BuyProductID (vjProductIDConsumable[9]);
				break;	
			}
		
		
		
		
		}

	}

	// Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
	// Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
	public void RestorePurchases()
	{
		// If Purchasing has not yet been set up ...
		if (!IsInitialized())
		{
			// ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}

		// If we are running on an Apple device ... 
		if (Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.OSXPlayer)
		{
			// ... begin restoring purchases
			Debug.Log("RestorePurchases started ...");

			// Fetch the Apple store-specific subsystem.
			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
			// Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
			// the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
			apple.RestoreTransactions((result) => {
				// The first phase of restoration. If no more responses are received on ProcessPurchase then 
				// no purchases are available to be restored.
				Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});
		}
		else
		{
			// We are not running on an Apple device. No work is necessary to restore purchases.
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}


    // --- IStoreListener

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		// Purchasing has succeeded initializing. Collect our Purchasing references.
		Debug.Log("OnInitialized: PASS");

		// Overall Purchasing system, configured with products for this application.
		m_StoreController = controller;
		// Store specific subsystem, for accessing device-specific store features.
		m_StoreExtensionProvider = extensions;
	}


	public void OnInitializeFailed(InitializationFailureReason error)
	{
		// Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}


	/// <summary>
	/// Dispatches on the product ID, not the store-specific ID. Each car purchase sets a boolean
	/// flag, so buying the same car again just writes true again.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) 
	{
		// A consumable product has been purchased by this user.
		if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			// The ad removal has been purchased, store the flag.
			Scripts.StoreAndRetrive.SetAndGetAutoData.setBoolean("adds", true);
		} 

		//cars
		else if (String.Equals(args.purchasedProduct.definition.id, vjProductIDConsumable[0], StringComparison.Ordinal)) 
		{

			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			// The key is the display name at the same index, so buying "lucky" sets "Lucky" to
			// true.
			Scripts.StoreAndRetrive.SetAndGetAutoData.setBoolean(vjProductID[0], true);
		} 
		else if (String.Equals(args.purchasedProduct.definition.id,vjProductIDConsumable[1], StringComparison.Ordinal)) 
		{

			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			Scripts.StoreAndRetrive.SetAndGetAutoData.setBoolean(vjProductID[1], true);
		} 
		else if (String.Equals(args.purchasedProduct.definition.id, vjProductIDConsumable[2], StringComparison.Ordinal)) 
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			Scripts.StoreAndRetrive.SetAndGetAutoData.setBoolean(vjProductID[2], true);
		} 
		else if (String.Equals(args.purchasedProduct.definition.id, vjProductIDConsumable[3], StringComparison.Ordinal)) 
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			Scripts.StoreAndRetrive.SetAndGetAutoData.setBoolean(vjProductID[3], true);
		} 
		else if (String.Equals(args.purchasedProduct.definition.id, vjProductIDConsumable[4], StringComparison.Ordinal)) 
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			Scripts.StoreAndRetrive.SetAndGetAutoData.setBoolean(vjProductID[4], true);
		} 
		else if (String.Equals(args.purchasedProduct.definition.id, vjProductIDConsumable[5], StringComparison.Ordinal)) 
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			Scripts.StoreAndRetrive.SetAndGetAutoData.setBoolean(vjProductID[5], true);
		} 
		else if (String.Equals(args.purchasedProduct.definition.id, vjProductIDConsumable[6], StringComparison.Ordinal)) 
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

			Scripts.StoreAndRetrive.SetAndGetAutoData.setBoolean(vjProductID[6], true);
		} 
		else if (String.Equals(args.purchasedProduct.definition.id, vjProductIDConsumable[7], StringComparison.Ordinal)) 
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			Scripts.StoreAndRetrive.SetAndGetAutoData.setBoolean(vjProductID[7], true);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, vjProductIDConsumable[8], StringComparison.Ordinal)) 
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			Scripts.StoreAndRetrive.SetAndGetAutoData.setBoolean(vjProductID[8], true);
		} 
		else if (String.Equals(args.purchasedProduct.definition.id, vjProductIDConsumable[9], StringComparison.Ordinal)) 
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

			Scripts.StoreAndRetrive.SetAndGetAutoData.setBoolean(vjProductID[9], true);
		}




		// Or ... a non-consumable product has been purchased by this user.
		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
		}
		// Or ... a subscription product has been purchased by this user.
		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDSubscription, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
		}
		// Ot ... other consumable purchased by the user.
		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDAutoConsumable, StringComparison.Ordinal))
		{
			// The auto and super-track purchases only log; nothing is persisted for them.
			Debug.Log("Give the player an auto with 200MPH");
		}

		else if (String.Equals(args.purchasedProduct.definition.id,  kProductIDSuperTrackConsumable, StringComparison.Ordinal))
		{
			Debug.Log("Super Tracks are Purchased with high speed");
		}
		// Unrecognized product ID
		else 
		{ 
			// An unrecognized product still falls through to Complete below.
			Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}
		// Complete tells the store the transaction is finished and consumables are consumed. Any
		// reward must therefore be saved before this return, because the store does not redeliver
		// a completed transaction.
		return PurchaseProcessingResult.Complete;
	}

    // OnPurchaseFailed is called when a purchase of an in-app product has been 
    // aborted on service-side.
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		// A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
		// this reason with the user to guide their troubleshooting actions.
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));

		// Switches on the store-specific ID. These literals equal the Google Play IDs in
		// kProductNameGoogleAutoConsumable and kProductNameGoogleSuperTrackConsumable; failures
		// with any other ID only get the generic log above.
		switch (product.definition.storeSpecificId)
		{
			
			case "auto_with_power":
				Debug.Log("The auto was not purchased");
				break;
			case "com.unity3d.autorace.tracks":
				Debug.Log("super track was not purchased");
				break;
		}
	}
	 
		
	 
}
