/*
 * Pays out coins for the time the app spent paused or closed, up to a coin cap. On pause or quit,
 * the current time in ten-minute steps is saved under "saveSecTime". On the next Update with
 * "OfflineCoinGeneration" at 1, the elapsed steps divided by the step length become the payout;
 * minimize caps it and shows a popup, and the coins go to TotalCoins and "totalRestCoin". Start's
 * init2 and init3 pick the step length and the cap from the upgrade levels.
 */
using UnityEngine;
using System;

public class OfflineCoinGeneration : MonoBehaviour {

	public int _coinMaxLimitUpgrate0 =50;
		public int _coinMaxLimitUpgrate1 =55;
		public int _coinMaxLimitUpgrate2 =60;
		public int _coinMaxLimitUpgrate3 =65;
		public int _coinMaxLimitUpgrate4 =70;
	public float UpdateCoinGeneration0 =1f;
		public float UpdateCoinGeneration1 =0.9f;
		public float UpdateCoinGeneration2 =0.8f;
		public float UpdateCoinGeneration3 =0.7f;
		public float UpdateCoinGeneration4 =0.6f;

	bool pause = true;
	
	public float _timeDurationForOfflineCoinGeneration = 10f;

	public int _maxCoin = 51;
	public float _offlineCoingeneration;
	int year, month, hours, minute,sec;
	public float _timeIntervalForSaveData = 1f;
	float yearCofficient, monthCofficient, daysCofficient, hoursCofficient, minuteCofficient, secCofficient;
	float m_wholeSecAtThatTime;
	public int totalCoinGeneration;
	public Transform _offlineCoinGenerationTexture;
		public Transform _offlineCoinGenerationTextureOutOfLimit;
	GameObject _textForNoOfCoinGenerated;
	public TotalCoins _totalCoinManage;
	public Transform _onResumeOnDevice;
	
	/// <summary>
	/// Cleared on pause or quit so the first Update after resuming pays out once, then set again to
	/// block repeat payouts.
	/// </summary>
	bool loadOnceTime = false;
	
	float time;
	bool loadScreen;
	// Use this for initialization
	void Start () {

		pause = true;
		init2();
		init3();
	}
	// Update is called once per frame
	void Update () {

		if ( PlayerPrefs.GetInt("OfflineCoinGeneration") == 1 && !loadOnceTime)  	{
			loadOnceTime = true ;
			
			// On the first run no time has been saved yet, so this only marks the key and pays
			// nothing; PowerUp1 also sets this key.
			if ( PlayerPrefs.GetInt("FirstLoad") == 0) {
				PlayerPrefs.SetInt( "FirstLoad", 1);
			}
			else {

				// Example: with a step length of 1, a one-hour pause is 6 steps and pays 6 coins;
				// with 0.8 it is 7.5, truncated to 7.
				totalCoinGeneration =(int)(  (timeCalculation() -  PlayerPrefs.GetFloat("saveSecTime")) / _timeDurationForOfflineCoinGeneration);
				minimize () ;
				if ( GameObject.Find("coin generate 1") != null) {
					GameObject.Find("coin generate 1").guiText.text= totalCoinGeneration.ToString();
				}
				GameObject.Find("Total Coins").GetComponent<TotalCoins>()._totalCoinsRest +=  totalCoinGeneration;
				PlayerPrefs.SetInt("totalRestCoin", PlayerPrefs.GetInt("totalRestCoin")+  totalCoinGeneration);
				
			}
			
			
		}
		
	}
	void OnApplicationPause( bool  pause)  {

		if ( PlayerPrefs.GetInt("OfflineCoinGeneration") == 1 && pause)  	{
			print( "pause");
			pause = false;
			timeCalculation();
			PlayerPrefs.SetFloat("saveSecTime", timeCalculation());
			loadOnceTime = false ;
			// Removes popup clones left from the last payout before the app goes to the
			// background.
			if (  GameObject.Find("coin Offline generationIn Limit(Clone)") != null) {
				Destroy(GameObject.Find("coin Offline generationIn Limit(Clone)"));
			}
			if (  GameObject.Find("coin Offline generationIn OutLimit(Clone)") != null) {
				Destroy(GameObject.Find("coin Offline generationIn OutLimit(Clone)"));
			}
			
			
		}
		
	}
	void OnApplicationQuit()  {

		if ( PlayerPrefs.GetInt("OfflineCoinGeneration") == 1 && pause)  	{
			pause = false;
		timeCalculation();
		PlayerPrefs.SetFloat("saveSecTime", timeCalculation());
		loadOnceTime = false ;
		}
	}
	/// <summary>
	/// Returns the time in ten-minute steps: years past a fixed base year, months counted as 30
	/// days, days, hours times 6, and minutes divided by 10 with integer division. Example: hour 14
	/// adds 84 and minute 37 adds 3.
	/// </summary>
	public float  timeCalculation() {

		yearCofficient = ( DateTime.Now.Year - 2013) * 365 * 24 * 6;
		monthCofficient = DateTime.Now.Month * 30 * 24 * 6 ;
		daysCofficient = DateTime.Now.Day * 24 * 6 ;
		hoursCofficient = DateTime.Now.Hour * 6;
		minuteCofficient = DateTime.Now.Minute / 10;
		m_wholeSecAtThatTime = yearCofficient + monthCofficient + daysCofficient + hoursCofficient + minuteCofficient ;
		return m_wholeSecAtThatTime;
	}
	void minimize (){
		// Keeps saved coins plus payout from passing _maxCoin. Example: with a cap of 50 and 45
		// saved, a payout of 12 becomes 5; with 50 or more saved it becomes 0.
		if ( totalCoinGeneration > ( _maxCoin - PlayerPrefs.GetInt("totalRestCoin"))) {
			if ( PlayerPrefs.GetInt("totalRestCoin") < _maxCoin) {
				totalCoinGeneration = _maxCoin - PlayerPrefs.GetInt("totalRestCoin");
			}
			else {
				totalCoinGeneration = 0;
			}
			// The popup is instantiated only while the check object's flag is 0, and setting it to
			// 1 keeps later calls from stacking popups; a "CoinGenerationCheck(Clone)" object must
			// exist.
			if ( GameObject.Find("CoinGenerationCheck(Clone)").GetComponent<CoinGenerationCheck>()._offlineCoinGenerationCheckPopUp == 0)   {
				
				Instantiate(_offlineCoinGenerationTextureOutOfLimit , Vector3.zero,  Quaternion.identity );
			}
			GameObject.Find("CoinGenerationCheck(Clone)").GetComponent<CoinGenerationCheck>()._offlineCoinGenerationCheckPopUp = 1;
				


		}
		else {
			if ( GameObject.Find("CoinGenerationCheck(Clone)").GetComponent<CoinGenerationCheck>()._offlineCoinGenerationCheckPopUp == 0){
				
				Instantiate(_offlineCoinGenerationTexture , Vector3.zero,  Quaternion.identity );
			}
			
			GameObject.Find("CoinGenerationCheck(Clone)").GetComponent<CoinGenerationCheck>()._offlineCoinGenerationCheckPopUp = 1;
			
		}
	}
	public void init2() {
		// Levels outside 0 to 4 match no case and keep the inspector value.
		switch ( PlayerPrefs. GetInt("Upgrate2")) {
		case 0:
			_timeDurationForOfflineCoinGeneration = UpdateCoinGeneration0;
			break;
		case 1:
			_timeDurationForOfflineCoinGeneration = UpdateCoinGeneration1;
			break;
		case 2:
			_timeDurationForOfflineCoinGeneration = UpdateCoinGeneration2;
			break;
		case 3:
			_timeDurationForOfflineCoinGeneration = UpdateCoinGeneration3;
			break;
		case 4:
			_timeDurationForOfflineCoinGeneration = UpdateCoinGeneration4;
			break;
		}
	}
	public void init3() {
		switch ( PlayerPrefs. GetInt("Upgrate3")) {
		case 0:
			_maxCoin = _coinMaxLimitUpgrate0;
			break;
		case 1:
			_maxCoin = _coinMaxLimitUpgrate1;
			break;
		case 2:
			_maxCoin = _coinMaxLimitUpgrate2;
			break;
		case 3:
			_maxCoin = _coinMaxLimitUpgrate3;
			break;
		case 4:
			_maxCoin = _coinMaxLimitUpgrate4;
			break;
		}
	}
		
}
