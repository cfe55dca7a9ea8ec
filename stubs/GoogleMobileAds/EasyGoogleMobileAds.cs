// Stand-in for the Google Mobile Ads plugin, not the plugin: an ad service that can't be had here.
// An interstitial is created and loaded for its unit id, and a shown one is logged.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

public static class EasyGoogleMobileAds
{
	private static InterstitialManager interstitial = new InterstitialManager();

	public static InterstitialManager GetInterstitialManager()
	{
		return interstitial;
	}
}

public class InterstitialManager
{
	private IGoogleMobileAdsInterstitialClient cliente;

	public void PrepareInterstitial(string key)
	{
		cliente?.DestroyInterstitial();
		cliente = new GoogleMobileAds.InterstitialClient();
		cliente.CreateInterstitialAd(key);
		cliente.LoadAd(new AdRequest());
	}

	// Shows the loaded interstitial once; nothing where none is loaded.
	public void ShowInterstitial()
	{
		if (cliente != null && cliente.IsLoaded())
			cliente.ShowInterstitial();
	}
}

namespace GoogleMobileAds
{
	internal class InterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		private string unidad;
		private bool cargado;

		public void CreateInterstitialAd(string adUnitId)
		{
			unidad = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			cargado = true;
		}

		public bool IsLoaded()
		{
			return cargado;
		}

		public void ShowInterstitial()
		{
			Motor.escribir("[Ads] interstitial shown: " + unidad);
			cargado = false;
		}

		public void DestroyInterstitial()
		{
			cargado = false;
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}
}
