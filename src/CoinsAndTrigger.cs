/*
 * Turns taps on the wall into dropped coins: each tap that hits a "wall" collider spawns a coin
 * near the hit point. Each drop spends one coin from TotalCoins and one active coin from
 * StarShowOnGUI. The script also shows the "tab here" hint again after idle periods and plays a
 * sound when coins become available again. When a tap finds no coins left, it shows an
 * out-of-coins popup.
 */
using UnityEngine;

public class CoinsAndTrigger : MonoBehaviour 
{
	#region enums
	public enum ActiveControl{ACTIVE, NOTACTIVE};
	#endregion
	
	#region public variables
	public StarShowOnGUI _activeCoins;
	public TotalCoins coinScript;
	public Transform _tCoinsParent;
	private Transform coinsCreated;
	public GameObject _parentCoins;
	public Transform _coin;
	public Transform _camera;
	public Transform _trigger;
	public float _triggerSpeed;
	public float _minXValue;
	public float _maxXValue;
	public float _minYValue;
	public float _maxYValue;
	public float _minZValue;
	public float _maxZValue;
	
	private float m_xValue;
	private float m_yValue;
	private float m_zValue;
	public ListOfCoins _coinList;
	public float _timeIntervalFornoCoinsPopUp = 0.1f;
	private int i;
	
	public LevelManagement _levelmanage;
	public Transform _coinOverPopUp;
	public Transform _coinOverTransparent;
	public float _timeInterval = 60.0f;
	private float m_timeWhenCoinsAvailable;
	public Transform _coinParent;
	public Transform _tabHere;
	public ActiveControl _coinControls;
	
	public bool coinControls = true;
	
	private bool tabHereHidden;
	
	private float time;
    public GameObject _coinAddedAudio;
	#endregion
	
	#region private variables
	private bool m_coinOver;
	private float valueOfScreen;
	#endregion
	
	public static CoinsAndTrigger instance;
	#region unity methods
	// Use this for initialization
	void Awake()
	{
		// Looks up TotalCoins by object name in Awake, so the reference is set before Update reads
		// _totalCoinsRest.
		coinScript = GameObject.Find("Total Coins").GetComponent<TotalCoins>();
	}
	void Start ()
	{
		instance = this;
		valueOfScreen = 0.0f;
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty, null);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// `time` is reset on every wall tap, so the hint returns only after _timeInterval seconds
		// with no tap; with the default, that is one minute.
		if(Time.time - time > _timeInterval)
		{
			_tabHere.gameObject.SetActive(true);
			time = Time.time;
			tabHereHidden = false;
		}
		if(_coinControls == ActiveControl.ACTIVE)
		{
			if(coinScript._totalCoinsRest>0)
			{
				// Refreshed every frame while coins remain, so it holds the last moment coins were
				// available, which the popup delay below measures from.
				m_timeWhenCoinsAvailable = Time.time;
				// When exactly one coin is left, an object tagged "remove" is destroyed if one
				// exists.
				if((coinScript._totalCoinsRest == 1) && (GameObject.FindGameObjectWithTag("remove")!= null))
				{
					Destroy(GameObject.FindGameObjectWithTag("remove"));
				}
				// playing sound when coins are available again after running out
				if(m_coinOver)
				{
					Instantiate(_coinAddedAudio); 
					m_coinOver = false;
				}
			}
			else
			{
				m_coinOver = true;
			}
			if(Input.GetMouseButtonDown(0))
			{
				// valueOfScreen is set to 0 in Start, so any tap above the bottom screen edge
				// qualifies.
				if(Input.mousePosition.y >valueOfScreen)
				{
					// ray from screen point into the scene
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					RaycastHit hit;
					if(Physics.Raycast(ray, out hit,1000))
					{
						if(hit.collider.tag == "wall")
						{

							m_xValue = hit.point.x;
							// The spawn point is offset 0.1 in y and 0.05 in z from the hit point.
							m_yValue = hit.point.y + 0.1f;
							m_zValue = hit.point.z+0.05f;
							time = Time.time;
							if(!tabHereHidden && GameObject.Find("coin Offline generationIn Limit(Clone)") == null)
							{
								_tabHere.gameObject.SetActive(false);
								tabHereHidden = true;
							}
							if(_activeCoins.totalActiveCoins>0 && coinScript._totalCoinsRest>0 && coinControls)
							{
								Transform _coins = Instantiate(_coin, new Vector3(m_xValue, m_yValue,m_zValue), Quaternion.Euler(90,60,0)) as Transform;
								_coins.transform.parent = _coinParent;
								coinScript.decreaseCoins();
								_activeCoins.totalActiveCoins--;
							}
							else if(GameObject.FindGameObjectWithTag("remove")==null && Time.time - m_timeWhenCoinsAvailable > _timeIntervalFornoCoinsPopUp)
							{
								print ("PupUp");
								Instantiate(_coinOverPopUp,Vector3.zero, Quaternion.identity);
								Instantiate(_coinOverTransparent,Vector3.zero,Quaternion.identity);
							}

						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Clamps position into the range from minposition to maxposition; for example, 5 with range 0
	/// to 3 returns 3, and -1 returns 0.
	/// </summary>
	public float changePosition(float position, float minposition, float maxposition)
	{
		float _pos;
		if(position > maxposition)
			_pos = maxposition;
		else if(position<minposition)
			_pos = minposition;
		else
			_pos = position;
		return _pos;
	}
	#endregion
}
