/*
 * Runs a three-reel slot spin and spawns a prize when all three reels match. init marks the spin
 * started, records the time and calls RotateSlot, which draws the window width _probabilityBased
 * from "Upgrate4" and enables each reel's SlotTranslate; init then draws the window start
 * valueRandom. Update stops the reels one by one, each on a value from that window, and after the
 * third calls instatiateObject. A match has a chance of 1 in width squared: width 2 gives 1 in 4,
 * while width 1 or 0 always matches.
 */
using UnityEngine;

public class SlotRotateScript : MonoBehaviour {

	/// <summary>
	/// Spawn point for prizes, which are then parented under _coinParent.
	/// </summary>
	public Vector3   _placeWhereInstantiate = new Vector3(0.033f, 0.23f, 0.2f )  ;
	/// <summary>
	/// NONE means idle; FIRST, SECOND and THIRD name the next reel to stop.
	/// </summary>
	public enum  Rotate {NONE, FIRST, SECOND, THIRD };
	public Rotate _slotRotate;
	public Transform _slot1, _slot2 , _slot3;
	float time;
	/// <summary>
	/// Each reel's y position taken in Start; stop positions are measured from these, not from
	/// where scrolling left the reel.
	/// </summary>
	float m_slot1yPosition, m_slot2yPosition, m_slot3yPosition;
	int randomSlotValue1 , randomSlotValue2 , randomSlotValue3;
	/// <summary>
	/// Public, but initForSlot overwrites it on every spin when "Upgrate4" is 0 to 4.
	/// </summary>
	public int _probabilityBased ;
	public float _timeInterval = 3f  ;
	/// <summary>
	/// Holds three prizes per reel value, so a match on value v uses entries 3v to 3v+2; values up
	/// to 9 need 30 entries.
	/// </summary>
	public Transform[] _item;
	int valueRandom;
	public Transform _coinParent;
	public Transform _slotSound, _slotStopSound1, _slotStopSound2, _slotStopSound3;
	public int _probabilityUpgrate1, _probabilityUpgrate2 ,_probabilityUpgrate3,_probabilityUpgrate4 ;
	int m_slotForCheckCondition ;
	// Use this for initialization
	void Start () {

		m_slot1yPosition = _slot1.position.y;
		m_slot2yPosition = _slot2.position.y;
		m_slot3yPosition = _slot3.position.y;
	}
	
	// Update is called once per frame
	void Update () {

		
		// Reel 1 stops once _timeInterval seconds have passed since init, reel 2 one second later
		// and reel 3 two seconds later: with 3, after 3, 4 and 5 seconds. These are separate ifs,
		// so one long frame can stop several reels in the same Update.
		if ( Time.time - time > _timeInterval && _slotRotate == Rotate.FIRST) {
			
			// Integer Random.Range excludes its upper bound, so the value runs from valueRandom to
			// valueRandom + _probabilityBased - 1; with a width of 0 it returns valueRandom.
			randomSlotValue1 = 
			Random.Range( valueRandom, valueRandom + _probabilityBased  );
			(_slot1.gameObject. GetComponent<SlotTranslate>()).enabled  = false;
			// Disabling SlotTranslate freezes the reel, and each value moves it 180 units below
			// its start; for example, value 3 places it 540 lower.
			_slot1.position= new Vector3 (_slot1.position.x, m_slot1yPosition - randomSlotValue1 * 180, _slot1.position.z );
			_slotRotate = Rotate.SECOND ;
			Instantiate( _slotStopSound1);
		}
		// Reels 2 and 3 draw independently from the same window as reel 1.
		if ( Time.time - time > _timeInterval + 1f && _slotRotate == Rotate.SECOND) {
			randomSlotValue2 = 
			Random.Range( valueRandom, valueRandom + _probabilityBased  );
			(_slot2.gameObject. GetComponent<SlotTranslate>()).enabled  = false;
			_slot2.position= new Vector3 (_slot2.position.x, m_slot2yPosition - randomSlotValue2 * 180, _slot2.position.z );
			_slotRotate = Rotate.THIRD ;
			Instantiate( _slotStopSound2);
		}
		if ( Time.time - time > _timeInterval + 2f && _slotRotate == Rotate.THIRD) {
			randomSlotValue3 = 
			Random.Range( valueRandom, valueRandom + _probabilityBased  );
			(_slot3.gameObject. GetComponent<SlotTranslate>()).enabled  = false;
			_slot3.position= new Vector3 (_slot3.position.x, m_slot3yPosition - randomSlotValue3 * 180, _slot3.position.z );
			_slotRotate = Rotate.NONE ;
			Instantiate( _slotStopSound3);
			// Setting NONE just above keeps this prize from spawning again on later frames.
			instatiateObject();
		}
	
	}
	void RotateSlot() {
		// Each enabled SlotTranslate scrolls its reel downward and wraps it back to its start
		// until Update disables it at the stop.
		initForSlot();
		(_slot1.gameObject. GetComponent<SlotTranslate>()).enabled  = true;
		(_slot2.gameObject. GetComponent<SlotTranslate>()).enabled  = true;
		(_slot3.gameObject. GetComponent<SlotTranslate>()).enabled  = true;
		Instantiate( _slotSound);
		
	}
	void instatiateObject() {

		// The matched value selects a group of three prizes, and a random choice from 0 to 2 picks
		// one. Example: three reels on 4 spawn _item[12], _item[13] or _item[14].
		if ( randomSlotValue1 == randomSlotValue2 && randomSlotValue2 == randomSlotValue3) {
		 switch ( randomSlotValue1) {

		case 0:
			int choice0 ;
			choice0 = Random.Range(0,3);
			switch ( choice0) {
			case 0:
				Transform firstItem;
				firstItem = Instantiate( _item[0] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				firstItem.parent = _coinParent ;
				break;
			case 1:
				Transform secondItem;
				secondItem = Instantiate( _item[1] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				secondItem.parent = _coinParent ;
				break;
			case 2:
				Transform thirdItem;
				thirdItem = Instantiate( _item[2] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				thirdItem.parent = _coinParent ;
				break;

			}
				break;
		case 1:

			int choice1 ;
			choice1 = Random.Range(0,3);
			switch ( choice1) {
			case 0:
				Transform firstItem;
				firstItem = Instantiate( _item[3] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				firstItem.parent = _coinParent ;
				break;
			case 1:
				Transform secondItem;
				secondItem = Instantiate( _item[4] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				secondItem.parent = _coinParent ;
				break;
			case 2:
				Transform thirdItem;
				thirdItem = Instantiate( _item[5] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				thirdItem.parent = _coinParent ;
				break;
				
			}
			break;

		case 2:

			int choice2 ;
			choice2 = Random.Range(0,3);
			switch ( choice2) {
			case 0:
				Transform firstItem;
				firstItem = Instantiate( _item[6] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				firstItem.parent = _coinParent ;
				break;
			case 1:
				Transform secondItem;
				secondItem = Instantiate( _item[7] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				secondItem.parent = _coinParent ;
				break;
			case 2:
				Transform thirdItem;
				thirdItem = Instantiate( _item[8] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				thirdItem.parent = _coinParent ;
				break;
				
			}
			break;

		case 3:

			int choice3 ;
			choice3 = Random.Range(0,3);
			switch ( choice3) {
			case 0:
				Transform firstItem;
				firstItem = Instantiate( _item[9] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				firstItem.parent = _coinParent ;
				break;
			case 1:
				Transform secondItem;
				secondItem = Instantiate( _item[10] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				secondItem.parent = _coinParent ;
				break;
			case 2:
				Transform thirdItem;
				thirdItem = Instantiate( _item[11] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				thirdItem.parent = _coinParent ;
				break;
				
			}
			break;

		case 4:

			int choice4 ;
			choice4 = Random.Range(0,3);
			switch ( choice4) {
			case 0:
				Transform firstItem;
				firstItem = Instantiate( _item[12] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				firstItem.parent = _coinParent ;
				break;
			case 1:
				Transform secondItem;
				secondItem = Instantiate( _item[13] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				secondItem.parent = _coinParent ;
				break;
			case 2:
				Transform thirdItem;
				thirdItem = Instantiate( _item[14] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				thirdItem.parent = _coinParent ;
				break;
				
			}
			break;

		case 5:

			int choice5 ;
			choice5 = Random.Range(0,3);
			switch ( choice5) {
			case 0:
				Transform firstItem;
				firstItem = Instantiate( _item[15] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				firstItem.parent = _coinParent ;
				break;
			case 1:
				Transform secondItem;
				secondItem = Instantiate( _item[16] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				secondItem.parent = _coinParent ;
				break;
			case 2:
				Transform thirdItem;
				thirdItem = Instantiate( _item[17] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				thirdItem.parent = _coinParent ;
				break;
				
			}
			break;

		case 6:

			int choice6 ;
			choice6 = Random.Range(0,3);
			switch ( choice6) {
			case 0:
				Transform firstItem;
				firstItem = Instantiate( _item[18] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				firstItem.parent = _coinParent ;
				break;
			case 1:
				Transform secondItem;
				secondItem = Instantiate( _item[19] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				secondItem.parent = _coinParent ;
				break;
			case 2:
				Transform thirdItem;
				thirdItem = Instantiate( _item[20] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				thirdItem.parent = _coinParent ;
				break;
				
			}
			break;

		case 7:

			int choice7 ;
			choice7 = Random.Range(0,3);
			switch ( choice7) {
			case 0:
				Transform firstItem;
				firstItem = Instantiate( _item[21] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				firstItem.parent = _coinParent ;
				break;
			case 1:
				Transform secondItem;
				secondItem = Instantiate( _item[22] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				secondItem.parent = _coinParent ;
				break;
			case 2:
				Transform thirdItem;
				thirdItem = Instantiate( _item[23] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				thirdItem.parent = _coinParent ;
				break;
				
			}
			break;

		case 8:

			int choice8 ;
			choice8 = Random.Range(0,3);
			switch ( choice8) {
			case 0:
				Transform firstItem;
				firstItem = Instantiate( _item[24] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				firstItem.parent = _coinParent ;
				break;
			case 1:
				Transform secondItem;
				secondItem = Instantiate( _item[25] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				secondItem.parent = _coinParent ;
				break;
			case 2:
				Transform thirdItem;
				thirdItem = Instantiate( _item[26] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				thirdItem.parent = _coinParent ;
				break;
				
			}
			break;

		case 9:

			int choice9 ;
			choice9 = Random.Range(0,3);
			switch ( choice9) {
			case 0:
				Transform firstItem;
				firstItem = Instantiate( _item[27] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				firstItem.parent = _coinParent ;
				break;
			case 1:
				Transform secondItem;
				secondItem = Instantiate( _item[28] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				secondItem.parent = _coinParent ;
				break;
			case 2:
				Transform thirdItem;
				thirdItem = Instantiate( _item[29] ,_placeWhereInstantiate, Quaternion.identity) as Transform;
				thirdItem.parent = _coinParent ;
				break;
				
			}
			break;


			}
		}
	}
	/// <summary>
	/// Starts the spin, then chooses the start of the window. Example: a width of 3 gives a start
	/// from 0 to 6, so values stay within 0 to 9.
	/// </summary>
	public void init() {
		// Setting FIRST arms Update's stop sequence, and time is the base for all three stop
		// delays.
		_slotRotate = Rotate.FIRST ;
		time = Time.time;
		RotateSlot ();
		// Uses the _probabilityBased that RotateSlot has just drawn for this spin.
		valueRandom = Random.Range(0 , 10 - _probabilityBased );
	}

	public void initForSlot() {
		// Window width per upgrade level, with exclusive upper bounds: level 0 gives 0 to 4, level
		// 1 gives 0 to 3, level 2 gives 1 or 2, and levels 3 and 4 give 0 to 2. Other levels keep
		// the previous width.
		switch (PlayerPrefs .GetInt("Upgrate4")) {
			
			case 0 :
			_probabilityBased = Random.Range(0,5);
			break;
		case 1:
			_probabilityBased = Random.Range(0,4);
			break;
		case 2:
			_probabilityBased = Random.Range(1,3);
			break;
		case 3:
			_probabilityBased = Random.Range(0,3);
			break;
		case 4:
			_probabilityBased = Random.Range(0,3);
			break;
		}
	}
	
}
