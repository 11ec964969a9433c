/*
 * Marks its game object to survive scene loads and carries one inspector-set popup value.
 */
using UnityEngine;

public class CoinGenerationCheck : MonoBehaviour 
{
	#region public variables
	public int _offlineCoinGenerationCheckPopUp;
	#endregion
	
	#region unity methods
	// Use this for initialization
	void Start ()
	{
        DontDestroyOnLoad(transform.gameObject);
	}
	#endregion
}
