using UnityEngine;

public class RotateObject : MonoBehaviour 
{
	private Transform _transform;
	// Use this for initialization
	void Start () 
	{
		_transform = transform;
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Rotates 5 degrees about the local Y axis every frame, so the spin speed depends on frame
        // rate rather than elapsed time.
        _transform.Rotate(0f, 5f, 0f);
	}
}
