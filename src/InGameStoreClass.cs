/*
 * Holds the store's product list built from game data, and passes purchases to the billing
 * service. SetProductListFromGame replaces the list and marks the store open. Until it is called,
 * IsStoreOpen stays false. BuyProduct wraps the billing result in URLVariables and feeds it
 * straight to OnReceiptVerifiedByServer, which only logs the outcome.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using lib.inGameStore;
using UnityEngine.Events;
using SimpleJSON;
using lib.utils;








/// <summary>
/// Store holding products from game data; the last awoken instance is reachable through Obj.
/// </summary>
public class InGameStoreClass : MonoBehaviour {
		
	public static InGameStoreClass Obj;

	protected bool _storeOpen = false;

	protected List<ProductClass> _products;

	protected UnityAction _storeEventHandler = null;
	
	protected string _baseServerURL;

	protected UnityAction HandleErrorFunction;

	protected string _getProductInfoScript;




	public InGameStoreClass(){
		
		

		// Created in the constructor so Products never returns null, even before any data arrives.
		_products = new List<ProductClass>();
		
	}





	void Awake () {
		Obj = this;
	}

	// Use this for initialization
	void Start () {

	}
	
	public List<ProductClass> Products()
	{
		return _products;
	}

	
	
	/// <summary>
	/// The input is a list of groups, each a list of products, flattened into one list. For
	/// example, [[a,b],[c]] yields a, b, c. An "index" that is not an integer makes int.Parse
	/// throw, leaving the list partly filled and the store unopened.
	/// </summary>
	public void SetProductListFromGame(JSONNode inProductList)
	{
		if(_products != null)
		{
			_products.Clear();
		}

		for(int i = 0; i < inProductList.Count; i++)
		{
			JSONNode currentData = inProductList[i];

			for(int j = 0; j < currentData.Count; j++)
			{
				JSONNode product = currentData[j];

				// Only index, id, UsdEstimate and quantity come from the data; the two other
				// fields are left empty.
				_products.Add(new ProductClass(int.Parse(product["index"].Value), product["id"].Value, string.Empty, string.Empty, product["UsdEstimate"].Value, product["quantity"].Value));
			}

		}		

		ProductInfoReceived();
	}
	
	
	
	protected void ProductInfoReceived()
	{
		_storeOpen = true;
	}
	
	
	public void BuyProduct(string inIdentifier, int inQuantity = 1)
	{
		OnReceiptVerifiedByServer(new URLVariables(BillingService.Buy(inIdentifier, inQuantity)));
	}
	
	public void OnReceiptVerifiedByServer(URLVariables inData)
	{
		Common.OutputAppendText("GooglePlayInGameStoreClass::OnReceiptVerifiedByServer(): " + inData, 128U);
		
		string transactionID = inData.getSingleValue("transactionId");
		
		try
		{			
			// Both "ok_waitForServer" and "ok" count as success and log nothing further. Any other
			// result is logged with its error code, e.g. result "denied" with errorCode "7" adds
			// "Error Code: 7.".
			if(inData.getSingleValue("result") != "ok_waitForServer")
			{
				if(inData.getSingleValue("result") != "ok")
				{
					string ecString = inData.getSingleValue("errorCode") != null ? "Error Code: " + inData.getSingleValue("errorCode") +"." : string.Empty;
												
					Common.OutputAppendText("GooglePlayInGameStoreClass::OnReceiptVerifiedByServer(): Receipt verification unsuccessful, result: " + inData.getSingleValue("result") + " message: " + ecString, 128U);
				}
			}

			
		}
		catch(Exception e)
		{
			Common.OutputAppendText("GooglePlayInGameStoreClass::OnReceiptVerifiedByServer(): Error parsing server response: [e.errorID] " + e, 128u);
		}
		
		// Logged only where the answer holds no transactionId.
		if(transactionID == null)
			Common.OutputAppendText("GooglePlayInGameStoreClass::OnReceiptVerifiedByServer() transactionID not found in data: " + inData, 128u);
		
	}	
	
	
	
	public bool IsStoreOpen()
	{
		return _storeOpen;
	}
	


	public bool IsPurchaseEnabled()
	{
		// Always true; nothing here can disable purchases.
		return true;
	}


	

}
