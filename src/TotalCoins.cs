using UnityEngine;

public class TotalCoins : MonoBehaviour 
{
	#region public variables
	// The coins that the player has left, saved under "totalRestCoin".
	public int _totalCoinsRest;
	#endregion
	
	#region unity methods
	void Awake ()
	{
		_totalCoinsRest = PlayerPrefs.GetInt("totalRestCoin");
	}
	#endregion
	
	/// <summary>
	/// Spends one coin and saves the count.
	/// </summary>
	public void decreaseCoins()
	{
		_totalCoinsRest--;
		PlayerPrefs.SetInt("totalRestCoin", _totalCoinsRest);
	}
}
