using UnityEngine;

public class RandomSoundGenerate : MonoBehaviour {

	public GameObject [] _bgSound;
	float time;
	public float _timeInterval = 10f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if ( Time.timeSinceLevelLoad - time > _timeInterval) {
			int soundIndex;
			// The upper bound is exclusive, so _bgSound needs at least 7 entries.
			soundIndex = Random.Range(0,7);
			Instantiate ( _bgSound[soundIndex]);
			// Resets the timer so one random sound plays per interval.
			time = Time.timeSinceLevelLoad;
		}
	
	}
}
