using UnityEngine;

public class PowerUp1 : MonoBehaviour {

	// Use this for initialization
	public int _noOfPowerUp1 = 5;	
	void Awake () {

		// Awake and Start both read this flag; Awake sets it first and saves the bonus, so Start
		// reads it back and the bonus power-up is given at most once.
		if ( PlayerPrefs.GetInt ("FirstLoad") == 0) {
			_noOfPowerUp1 = PlayerPrefs.GetInt("PowerUp1") + 1;
			PlayerPrefs .SetInt("FirstLoad" , 1);
			SaveData();
		}
		else {
			_noOfPowerUp1 = PlayerPrefs.GetInt("PowerUp1") ;
		}
	
	}
	void Start () {
	
		if ( PlayerPrefs.GetInt ("FirstLoad") == 0) {
			_noOfPowerUp1 = PlayerPrefs.GetInt("PowerUp1") + 1;
			PlayerPrefs .SetInt("FirstLoad" , 1);
		}
		else {
		_noOfPowerUp1 = PlayerPrefs.GetInt("PowerUp1") ;
		}
	}

	/// <summary>
	/// Saves the count both when the app pauses and when it quits.
	/// </summary>
	void OnApplicationPause () {
		SaveData();
	}
	void OnApplicationQuit () {
		SaveData();
	}
	public void SaveData() {
		PlayerPrefs.SetInt("PowerUp1" , _noOfPowerUp1);

	}
}
