/*
 * Plays the coin sound on the first collision, then removes only this component.
 */
using UnityEngine;

public class ParticlesWithCoins : MonoBehaviour {

	public GameObject _coinSound;
	public enum LevelObject  {COINS,ITEMS};
	public LevelObject _objectType;
	void OnCollisionEnter () {
		Instantiate ( _coinSound);
		Destroy(this);
	
	}
	

}
