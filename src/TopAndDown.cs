/*
 * Bobs the object up and down at 0.05 units per second, reversing each time more than
 * _timeInterval seconds pass; time starts at 0, so the first reversal follows _timeInterval
 * seconds of game time.
 */
using UnityEngine;

public class TopAndDown : MonoBehaviour {

	public float _timeInterval = 1f;
	float time;
	bool top = true ;
	Transform _transform;
	// Use this for initialization
	void Start () {

		_transform = transform;
	
	}
	
	// Update is called once per frame
	void Update () {

		if ( top ) {
			_transform.Translate(0 , 0.05f * Time.deltaTime , 0);
		}
		else {
			_transform.Translate(0 , -0.05f * Time.deltaTime , 0);
		}
		if ( Time.time  - time > _timeInterval && top) {
			top = false;
			time = Time.time;
		}
		if ( Time.time  - time > _timeInterval && !top) {
			top = true;
			time = Time.time;
		}
	}
}
