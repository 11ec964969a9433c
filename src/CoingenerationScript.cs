/*
 * Shows the player's upgrade stats once at start. Each of the PlayerPrefs levels "Upgrate1",
 * "Upgrate2" and "Upgrate3" picks one of five inspector values: the online coin rate, the offline
 * coin rate and the maximum coin count. The chosen value is written to the matching GUIText.
 */
using UnityEngine;

public class CoingenerationScript : MonoBehaviour 
{
	#region public variables
	public GUIText _onlineCoinGeneration;
	public GUIText _offlineCoinGeneration;
	public GUIText _maxCoinGeneration;
	
	/// <summary>
	/// Indexed by upgrade level 0 to 4; with the defaults, the online value falls from 30 to 22 as
	/// the level rises.
	/// </summary>
	public int _onlineCoinGeneration0 = 30;
	public int _onlineCoinGeneration1 = 28;
	public int _onlineCoinGeneration2 = 26;
	public int _onlineCoinGeneration3 = 24;
	public int _onlineCoinGeneration4 = 22;
	
	/// <summary>
	/// With the defaults, the offline value falls from 10 to 6 across levels 0 to 4.
	/// </summary>
	public int _offlineCoinGeneration0 = 10;
	public int _offlineCoinGeneration1 = 9;
	public int _offlineCoinGeneration2 = 8;
	public int _offlineCoinGeneration3 = 7;
	public int _offlineCoinGeneration4 = 6;
	
	/// <summary>
	/// With the defaults, the maximum coin value rises from 50 to 70 in steps of 5.
	/// </summary>
	public int _maxCoin0 = 50;
	public int _maxCoin1 = 55;
	public int _maxCoin2 = 60;
	public int _maxCoin3 = 65;
	public int _maxCoin4 = 70;
	#endregion
	
	#region unity methods
	// Use this for initialization
	void Start () 
	{
		// for online coin generation upgrate	
		switch(PlayerPrefs.GetInt("Upgrate1"))
		{
			// A missing key reads as 0, so a fresh install shows the level 0 values, which are 30,
			// 10 and 50 by default. A stored level outside 0 to 4 matches no case and leaves the
			// text as set in the scene.
			case 0:
				_onlineCoinGeneration.text = _onlineCoinGeneration0.ToString();
			break;
			
			case 1:
				_onlineCoinGeneration.text = _onlineCoinGeneration1.ToString();
			break;
			
			case 2:
				_onlineCoinGeneration.text = _onlineCoinGeneration2.ToString();
			break;
			
			case 3:
				_onlineCoinGeneration.text = _onlineCoinGeneration3.ToString();
			break;
			
			case 4:
				_onlineCoinGeneration.text = _onlineCoinGeneration4.ToString();
			break;
		}
		
		// for offline coin generation upgrate
		switch(PlayerPrefs.GetInt("Upgrate2"))
		{
			case 0:
				_offlineCoinGeneration.text = _offlineCoinGeneration0.ToString();
			break;
			
			case 1:
				_offlineCoinGeneration.text = _offlineCoinGeneration1.ToString();
			break;
			
			case 2:
				_offlineCoinGeneration.text = _offlineCoinGeneration2.ToString();
			break;
			
			case 3:
				_offlineCoinGeneration.text = _offlineCoinGeneration3.ToString();
			break;
			
			case 4:
				_offlineCoinGeneration.text = _offlineCoinGeneration4.ToString();
			break;
		}
		
		// for total coins
		switch(PlayerPrefs.GetInt("Upgrate3"))
		{
			case 0:
				_maxCoinGeneration.text = _maxCoin0.ToString();
			break;
			
			case 1:
				_maxCoinGeneration.text = _maxCoin1.ToString();
			break;
			
			case 2:
				_maxCoinGeneration.text = _maxCoin2.ToString();
			break;
			
			case 3:
				_maxCoinGeneration.text = _maxCoin3.ToString();
			break;
			
			case 4:
				_maxCoinGeneration.text = _maxCoin4.ToString();
			break;
		}
	}
	#endregion
}
