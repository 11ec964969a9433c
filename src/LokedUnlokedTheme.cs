/*
 * Shows a top banner ad, then unlocks themes from the saved "levelCount" and hides the lock
 * objects of unlocked themes. When the "level" preference is 1, Start first calls init, which
 * overwrites both thresholds with 1, so the check that follows in Start uses those values.
 */
using UnityEngine;

public class LokedUnlokedTheme : MonoBehaviour {

	/// <summary>
	/// Both range ends are inclusive and the first branch is tested first. With 50 and 60, a count
	/// of 50 unlocks one theme, 51 to 60 unlock two, and above 60 unlock three.
	/// </summary>
	public int _level2 = 50;
	public int _level3 = 60;
	public bool _themeUnloked1, _themeUnloked2, _themeUnloked3,_themeUnloked4;
	public GameObject _themeLokedGameObject12, _themeLokedGameObject13, _themeLokedGameObject22, _themeLokedGameObject23, _themeLokedGameObject32, _themeLokedGameObject33;
	int levelValue, i;

	// Use this for initialization
	void Start () {

        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty, null);

		if ( PlayerPrefs.GetInt("level") == 1) {
			init() ;
		}
				
		levelValue = PlayerPrefs. GetInt("levelCount" );
		if ( levelValue >= 0 && levelValue <= _level2) {
			_themeUnloked1 = true ;
				
				
		}
		else if ( levelValue >= _level2 && levelValue <= _level3) {
			_themeUnloked1 = true ;
			_themeUnloked2 = true ;
			_themeLokedGameObject12.SetActive( false );
			_themeLokedGameObject22.SetActive( false );
			_themeLokedGameObject32.SetActive( false );
			
			
		}
		else {
			_themeUnloked1 = true ;
			_themeUnloked2 = true ;
			_themeUnloked3 = true;
			_themeLokedGameObject12.SetActive( false );
			_themeLokedGameObject13.SetActive( false );
			_themeLokedGameObject22.SetActive ( false  );
			_themeLokedGameObject23.SetActive ( false  );
			_themeLokedGameObject32.SetActive( false );
			_themeLokedGameObject33.SetActive( false );
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void init() {
		_level2 = 1;
		_level3 = 1 ;
		// With both thresholds at 1, the fixed value 2 always reaches the last branch. So init
		// unlocks three themes and hides all six lock objects; the null checks let it run when
		// some are unassigned.
		levelValue = 2;
		if ( levelValue >= 0 && levelValue <= _level2) {
			_themeUnloked1 = true ;
			
			
		}
		else if ( levelValue >= _level2 && levelValue <= _level3) {
			_themeUnloked1 = true ;
			_themeUnloked2 = true ;
			_themeLokedGameObject12.SetActive( false );
			_themeLokedGameObject22.SetActive( false );
			_themeLokedGameObject32.SetActive( false );
			
			
		}
		else {
			_themeUnloked1 = true ;
			_themeUnloked2 = true ;
			_themeUnloked3 = true;
			if ( _themeLokedGameObject12 != null) {
				_themeLokedGameObject12.SetActive( false );
			}
			if ( _themeLokedGameObject13 != null) {
				_themeLokedGameObject13.SetActive( false );
			}
			if ( _themeLokedGameObject22 != null){
				_themeLokedGameObject22.SetActive ( false  );
			}
			if ( _themeLokedGameObject23 != null){
				_themeLokedGameObject23.SetActive ( false  );
			}
			if ( _themeLokedGameObject32 != null){
				_themeLokedGameObject32.SetActive( false );
			}
			if ( _themeLokedGameObject33 != null){
				_themeLokedGameObject33.SetActive( false );
			}
			
		}
	}
	
}
