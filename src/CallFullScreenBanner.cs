using UnityEngine;

/// <summary>
/// Enables the GUIItemButton on the assigned transform once, after _timeInterval seconds have
/// passed since Start.
/// </summary>
public class CallFullScreenBanner : MonoBehaviour 
{
	#region public variables
	public Transform _guiButton;
	public float _timeInterval = 0.5f;
	#endregion
	
	#region private variables
	private float time;
	private bool callScreen;
	#endregion
	
	#region unity methods
	// Use this for initialization
	void Start ()
	{
        time = Time.time;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Time.time - time > _timeInterval && !callScreen)
		{
			_guiButton.GetComponent<GUIItemButton>().enabled = true;
			// Latches, so the enable runs only on the first frame past the interval.
			callScreen = true;
		}
	}
	#endregion
}
