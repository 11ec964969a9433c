/*
 * At start, writes the running level to the "valueOfLevelCome" preference and exposes itself
 * through a static instance. Each frame it accumulates play time while not paused. Whenever
 * _active is set, it turns on the _first object once.
 */
using UnityEngine;

public class GameHandler : MonoBehaviour 
{
	public enum GameState{Running, Pause, Shop, FreeCoinWithShop, FreeCoinWithOutShop, Item};
	public enum Game {first, second, third, fourth}
	public Transform _first;
	public bool _active;
	public int _gameState = 1;
	public float _time;
	public float _timeInterval = 2.0f;
	public float time;
	public float _totalGamePlayTime;
	public bool pause;
	public static GameHandler instance;
	public bool _ApplicationQuit;
	
	public GameState _GameState;
	public Game _gameLevel;
	// Use this for initialization
	void Start () 
	{
		instance = this;
		_totalGamePlayTime = 0.0f;		
		switch(_gameLevel)
		{
			case Game.first :
				// The level enum maps to 1 to 4 in the preference, from first to fourth.
				PlayerPrefs.SetInt("valueOfLevelCome", 1);
			break;
			
			case Game.second :
				PlayerPrefs.SetInt("valueOfLevelCome", 2);
			break;
			
			case Game.third :
				PlayerPrefs.SetInt("valueOfLevelCome", 3);
			break;
			
			case Game.fourth :
				PlayerPrefs.SetInt("valueOfLevelCome", 4);
			break;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(_active)
		{
			_first.gameObject.SetActive(true);
			// Clearing the flag makes each setting of _active activate _first only once instead of
			// every frame.
			_active = false;
		}
		if(!pause)
		{
			// Time.deltaTime is scaled, so play time also stops growing while Time.timeScale is 0.
			_totalGamePlayTime += Time.deltaTime;
		}
	}
	
}
