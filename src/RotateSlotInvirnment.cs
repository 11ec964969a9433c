using UnityEngine;

public class RotateSlotInvirnment : MonoBehaviour {

	public float _speed = 10f;
	Transform _transform ;
	// Use this for initialization
	void Start () {
		_transform = transform;
	}
	
	// Update is called once per frame
	void Update () {

		// Spins around the local X axis at _speed degrees per second, whatever the frame rate.
		_transform.Rotate( _speed * Time.deltaTime , 0 , 0 );
	
	}
}
