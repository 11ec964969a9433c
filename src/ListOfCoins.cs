using UnityEngine;

/// <summary>
/// Holds no fields or methods, so it adds no behaviour.
/// </summary>
public class ListOfCoins : MonoBehaviour 
{
}
