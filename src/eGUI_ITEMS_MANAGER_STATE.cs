/// <summary>
/// A screen's manager takes taps only once it is Settled.
/// </summary>
public enum eGUI_ITEMS_MANAGER_STATE
{
	Settling,
	Settled
}
