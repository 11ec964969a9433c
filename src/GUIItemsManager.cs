using UnityEngine;

/// <summary>
/// The base of a screen's manager. The derived Start calls Init; taps reach OnSelectedEvent.
/// </summary>
public abstract class GUIItemsManager : MonoBehaviour 
{
	#region public variables
	public eGUI_ITEMS_MANAGER_STATE meState;
	#endregion
	
	/// <summary>
	/// Hands the taps of every active GUIItem in the scene to this manager and settles it, because
	/// a screen's manager and its page can be apart, such as "ScreenManager Option(Clone)" and
	/// "Option Page(Clone)". The items under this object are taken hidden too, so a button that
	/// is shown later still reaches it.
	/// </summary>
	protected void Init()
	{
		foreach(GUIItem item in FindObjectsOfType(typeof(GUIItem)))
		{
			item._manager = this;
		}
		foreach(GUIItem item in GetComponentsInChildren<GUIItem>(true))
		{
			item._manager = this;
		}
		meState = eGUI_ITEMS_MANAGER_STATE.Settled;
	}
	
	public abstract void OnSelectedEvent(GUIItem item);
}
