/*
 * Connects the game to Google Play Games and Google Mobile Ads. Sign-in sets scr_com.username, and
 * score reporting sends scr_com.o4ki to a leaderboard. The ad helpers create, load and show a
 * bottom banner and an interstitial, both kept in scr_com.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GoogleMobileAds.Api;
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames;


public class scr_google : MonoBehaviour {


	public static void wojti_w_google(){

		PlayGamesPlatform.Activate();
		// Authenticate returns at once and the callback sets the name later; either outcome leaves
		// it non-empty, which releases the wait in scr_client.Update.
		Social.localUser.Authenticate((bool success) =>
		                              {
			// handle success or failure
			if (success)
			{
				Debug.Log("You've successfully logged in");
				
				scr_com.username=Social.localUser.userName;
				
			}
			else
			{
				Debug.Log("Login failed for some reason");
				scr_com.username="guest";
			}
			
		});


		// Ads are created right away, without waiting for the sign-in result.
		SozdatBanner();
		SozdatInterstitial();


	}
	
	
	
	
	public static void zanesti_o4ki_w_google(){
		
		// Guests, who never authenticated, skip reporting entirely.
		if (Social.localUser.authenticated){
			
			Social.ReportScore(scr_com.o4ki, scr_com.leaderboard, (bool success) => {
				
				// handle success or failure
				if (success){
					
				}
				else{
					Debug.Log("Login failed for some reason");
				}
				
			});
			
		}
	}


	public static void SozdatBanner(){

		string idBanner="YOUR_BANNER_AD_UNIT_ID";
		
		scr_com.bannerView=new BannerView(idBanner, AdSize.Banner, AdPosition.Bottom);

		scr_com.bannerView.LoadAd(createAdRequest ());

	}

	public static AdRequest createAdRequest (){
		return new AdRequest.Builder()
			.AddKeyword("Banner auf Verlorseite")
				.SetGender(Gender.Male)
				.SetBirthday(new DateTime(1994, 8, 8))
				.TagForChildDirectedTreatment(false)
				.Build();

	}

	
	public static void SozdatInterstitial(){
		
		string idInterstitial="YOUR_INTERSTITIAL_AD_UNIT_ID";
		
		scr_com.interstitial=new InterstitialAd(idInterstitial);
		
		scr_com.interstitial.LoadAd(createAdRequest ());

		
	}



	/// <summary>
	/// With max_ch_inter_reklamy at 2, successive calls give banner, banner plus interstitial,
	/// banner, and so on.
	/// </summary>
	public static void pokazat_obe_reklamy(){
		
		scr_com.bannerView.Show();
		
		scr_com.ch_inter_reklamy+=1;
		
		if(scr_com.ch_inter_reklamy>=scr_com.max_ch_inter_reklamy){
			scr_com.ch_inter_reklamy=0;
			
			pokazat_inter_reklamu();
			
		}		
	}
	
	
	public static void pokazat_inter_reklamu(){
		
		// If the interstitial is not ready, this call only requests a new one and shows nothing.
		if(scr_com.interstitial.IsLoaded()){
			scr_com.interstitial.Show();
		}else{
			scr_com.interstitial.LoadAd(createAdRequest ());
		}
		
		
	}



}
