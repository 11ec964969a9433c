using UnityEngine;

public class GuiRotate : MonoBehaviour 
{
	#region enums
	public enum CanRotate { ON, OFF }
	#endregion
	
	#region public variables
	public CanRotate _loadLevelImage;
	// degrees per second
	public float _speed = 180.0f;
	#endregion
	
	#region unity methods
	// Update is called once per frame
	void Update ()
	{
		// While ON, the circle turns steadily about its Z axis.
		if(_loadLevelImage == CanRotate.ON)
		{
			transform.Rotate(0, 0, -_speed * Time.deltaTime);
		}
	}
	#endregion
}
