using UnityEngine;

public class StarShowOnGUI : MonoBehaviour 
{
	#region public variables
	// The coins that may be dropped now; each drop lowers it.
	public int totalActiveCoins;
	#endregion
}
