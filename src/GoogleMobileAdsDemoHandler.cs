/*
 * Checks whether a purchase SKU matches one of a fixed list of accepted SKUs, and declares an
 * attribute type that takes a type argument and stores nothing.
 */
using System;
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute(Type type) {}
}

public class GoogleMobileAdsDemoHandler
{
	private readonly string[] validSkus = new string[] {"android.test.purchased"};

	public GoogleMobileAdsDemoHandler()
	{
	}

	public string AndroidPublicKey
	{
		get
		{
			return null;
		}
	}

	public bool IsValidPurchase(string sku)
	{
		foreach (string validSku in this.validSkus)
		{
			if (sku == validSku)
			{
				return true;
			}
		}
		return false;
	}
}
