using UnityEngine;

/// <summary>
/// A tappable element of a screen, known by its GameObject's name. A press inside _area goes to
/// the manager that took the item in GUIItemsManager.Init.
/// </summary>
public class GUIItem : MonoBehaviour 
{
	#region public variables
	// The screen area, in GUI coordinates (y from the top).
	public Rect _area;
	public GUIItemsManager _manager;
	#endregion
	
	#region unity methods
	void OnGUI ()
	{
		if(_manager != null && GUI.Button(_area, string.Empty))
		{
			_manager.OnSelectedEvent(this);
		}
	}
	#endregion
}
