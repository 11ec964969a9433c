using UnityEngine;

public class SlotTranslate : MonoBehaviour {

	public bool _rotateSlot = true;
	Transform _transform ;
	Vector3 m_prePosition;
	// Use this for initialization
	void Start () {
		_transform = transform ;
		m_prePosition = _transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Scrolls the reel down at 2000 units per second and wraps it back to its start position
		// below -1620.
		_transform.Translate( 0, -2000f * Time.deltaTime , 0);
		if ( _transform.position.y < -1620 ) {
			_transform.position = m_prePosition;
		}
	
	}
}
