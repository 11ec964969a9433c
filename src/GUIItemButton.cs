/// <summary>
/// The button kind of GUIItem; while disabled it takes no taps.
/// </summary>
public class GUIItemButton : GUIItem 
{
}
