/*
 * Holds timing values for game start, the interval and offline coin increments, all editable in
 * the inspector.
 */
using UnityEngine;

public class GameControls : MonoBehaviour 
{
	public float gameStartTime;
	private float time;
	public float timeInterval = 90.0f;
	private float totalTime;
	public float _incrementCoinsDuringOffline;
	void OnApplicationQuit()
	{
	}
}
