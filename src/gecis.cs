/*
 * Loads an interstitial ad when created. A coroutine then checks IsLoaded once per frame and calls
 * Show the first time it is true.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class gecis : MonoBehaviour {
    private GoogleMobileAds.Api.InterstitialAd reklamObjesi;
    // Use this for initialization
    void Start(){

        reklamObjesi = new InterstitialAd("ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID");
        AdRequest reklamTalebi = new AdRequest.Builder().Build();
        reklamObjesi.LoadAd(reklamTalebi);
        StartCoroutine(ReklamiGoster());
    }
    IEnumerator ReklamiGoster(){
        while (!reklamObjesi.IsLoaded()) {
            yield return null;
        }
        reklamObjesi.Show();
    }
    
    
    

}
