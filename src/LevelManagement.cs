using UnityEngine;

public class LevelManagement : MonoBehaviour 
{
	#region public variables
	// The player's level, saved under "levelCount".
	public int _levelCount;
	#endregion
	
	#region unity methods
	void Awake ()
	{
		_levelCount = PlayerPrefs.GetInt("levelCount");
	}
	#endregion
}
