/*
 * Keeps one persistent object that owns a Google Mobile Ads banner and interstitial. Awake
 * enforces the single instance and keeps it across scene loads, and Start requests the first
 * interstitial. Each show schedules DelayRequest, which after 40 s destroys the old interstitial
 * and loads a new one. The banner exists only after showBanner, which hideBanner and SetTopBanner
 * rely on. Only the load-success and load-failure handlers are subscribed, and each prints a
 * decoded message.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using GoogleMobileAds;
using UnityEngine.SceneManagement;

public class ShowAdmob : MonoBehaviour
{
	GoogleMobileAds.Api.BannerView bannerView;
	GoogleMobileAds.Api.InterstitialAd interstitial;
	public string adUnitID;
	public string interUnitID;

	private static ShowAdmob mInstance = null;

	/// <summary>
	/// Lazily finds an instance in the scene if Awake has not stored one yet.
	/// </summary>
	public static ShowAdmob Instance
	{
		get
		{
			if (mInstance == null)
				mInstance = FindObjectOfType<ShowAdmob>();
			return mInstance;
		}
	}

	// Use this for initialization

	void Awake()
	{
		// A second copy, e.g. from reloading the scene, destroys itself so only one instance holds
		// the ad objects. The lazy lookup may already have stored this copy.
		if (mInstance && mInstance != this)
			Destroy(gameObject);
		else
		{
			mInstance = this;
			DontDestroyOnLoad(gameObject);
		}
	}

	void Start()
	{
		RequestInterstitial();
	}

	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	void Update()
	{

	}
	void RequestBanner()
	{
		// Each call builds a new SmartBanner at the top and attaches the banner load handlers
		// before loading.
		bannerView = new GoogleMobileAds.Api.BannerView(adUnitID, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);

		bannerView.OnAdLoaded += HandleAdLoaded;
		bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;

		// Create an empty ad request.
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);

	}
	public  void RequestInterstitial()
	{
		// Initialize an InterstitialAd, releasing the one it replaces.
		if (interstitial != null)
			interstitial.Destroy();
		// Only the load and load-failure events are subscribed, so the other interstitial handlers
		// below are not attached here.
		interstitial = new GoogleMobileAds.Api.InterstitialAd(interUnitID);

		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;

		// Load the interstitial with the request.
		interstitial.LoadAd(createAdRequest());
	}

	GoogleMobileAds.Api.AdRequest createAdRequest()
	{
		return new GoogleMobileAds.Api.AdRequest.Builder()
		.Build();
	}

	public void hideBanner()
	{
		// Requires a banner created by showBanner first; bannerView is null until then.
		bannerView.Hide();
	}

	public void SetTopBanner()
	{
		// Replaces the banner with a fresh one at the top. The load handlers are not reattached,
		// and a banner must already exist.
		bannerView.Destroy();
		bannerView = new GoogleMobileAds.Api.BannerView(adUnitID, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}

	public void showBanner()
	{
		RequestBanner();
	}

	/// <summary>
	/// Shows the loaded interstitial; the next one is requested 40 s later.
	/// </summary>
	public void ShowInter()
	{
		// Shows without checking IsLoaded, unlike the two ShowInterstitial methods.
		interstitial.Show();
		StartCoroutine(DelayRequest());

	}

	public void DestroyInter()
	{
		interstitial.Destroy();

	}
	/// <summary>
	/// Random.Range with int arguments excludes max, so the ad shows with chance 1/(max - min) when
	/// it is loaded. For example, min 0 and max 3 shows the ad on a roll of 0, one time in three,
	/// and max = min + 1 always shows it.
	/// </summary>
	public void ShowInterstitial(int min, int max)
	{
		if (interstitial.IsLoaded())
		{
			int roll = UnityEngine.Random.Range(min, max);

			if (roll == min)
			{
				interstitial.Show();
				StartCoroutine(DelayRequest());
			}
		}
		else
		{
			print (EncryptManager.getInstance().decode("LBQtMURBGioREzg4FlsdYwsVLXREVw8nHFogMUIc"));
		}
	}

	/// <summary>
	/// The 40 s wait comes before RequestInterstitial, so no new interstitial is loaded during that
	/// time.
	/// </summary>
	IEnumerator DelayRequest()
	{
		yield return new WaitForSeconds(40f);
		RequestInterstitial();
	}

	/// <summary>
	/// Shows the interstitial whenever it is loaded, with no random roll.
	/// </summary>
	public void ShowInterstitial2()
	{
		if (interstitial.IsLoaded())
		{

			interstitial.Show();
			StartCoroutine(DelayRequest());

		}
		else
		{
			print (EncryptManager.getInstance().decode("LBQtMURBGioREzg4FlsdYwsVLXREVw8nHFogMUIc"));
		}
	}

	#region Banner callback handlers

	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print (EncryptManager.getInstance().decode("LRs3MFpXLycpFTgwU1ZOJhMfNyAWQAsgABMvMVIc"));
	}

	public void HandleAdFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
	{
		print(EncryptManager.getInstance().decode("LRs3MFpXKCIMFjwwYl08JgYfMCJTcwpjAAw8OkISHCYGHzAiU1ZONAwOMXRbVx0wBB08bhY=")
		                      + args.Message);
	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
		print (EncryptManager.getInstance().decode("LRs3MFpXLycqCjw6U1ZOJhMfNyAWQAsgABMvMVI="));
	}

	void HandleAdClosing(object sender, EventArgs args)
	{
		print(EncryptManager.getInstance().decode("LRs3MFpXLycmFjYnX1wJYwAMPDpCEhwmBh8wIlNW"));
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		print(EncryptManager.getInstance().decode("LRs3MFpXLycmFjYnU1ZOJhMfNyAWQAsgABMvMVI="));
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print (EncryptManager.getInstance().decode("LRs3MFpXLycpHz8gd0IeLwwZOCBfXQBjAAw8OkISHCYGHzAiU1Y="));
	}

	#endregion

	#region Interstitial callback handlers


	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print(EncryptManager.getInstance().decode("LRs3MFpXJy0RHysnQlsaKgQWFTtXVgsnRR8vMVhGTjEAGTw9QFcKbQ=="));
	}

	public void HandleInterstitialFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
	{
		print(EncryptManager.getInstance().decode("LRs3MFpXJy0RHysnQlsaKgQWHzVfXgsnMRUVO1dWTiYTHzcgFkALIAATLzFSEhkqERJ5OVNBHSICH2N0")
		                      + args.Message);
	}

	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print(EncryptManager.getInstance().decode("LRs3MFpXJy0RHysnQlsaKgQWFiRTXAsnRR8vMVhGTjEAGTw9QFcK"));
	}

	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print(EncryptManager.getInstance().decode("LRs3MFpXJy0RHysnQlsaKgQWGjhZQQctAlo8IlNcGmMXHzoxX0QLJw=="));
	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print(EncryptManager.getInstance().decode("LRs3MFpXJy0RHysnQlsaKgQWGjhZQQsnRR8vMVhGTjEAGTw9QFcK"));
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print(EncryptManager.getInstance().decode("LRs3MFpXJy0RHysnQlsaKgQWFTFQRi8zFRYwN1dGBywLWjwiU1waYxcfOjFfRAsn"));
	}
	#endregion
}
