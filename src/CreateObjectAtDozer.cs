/*
 * Spawns a random bonus item at fixed intervals after the level loads, up to a cap. Each spawn
 * picks one of eleven item types and one of three fixed spawn points, then instantiates the
 * matching prefab and parents it under _parent. _noOfitemByDefault counts the spawns, and once it
 * reaches _noOfMaximumCoinType no more items appear.
 */
using UnityEngine;

public class CreateObjectAtDozer : MonoBehaviour 
{
	public Transform _coinForIpad;
	
	/// <summary>
	/// Time of the last spawn in seconds since level load; it starts at 0, so the first item
	/// appears _timeInterval seconds after the level loads.
	/// </summary>
	private float time;
	public float _timeInterval = 5.0f;
	/// <summary>
	/// The three candidate spawn points, given to Instantiate as world positions; setting the
	/// parent afterwards keeps that world placement.
	/// </summary>
	private Vector3 _creationPosition = new Vector3(0.036f,0.1f,0.05f);
	private Vector3 _creationPosition2 = new Vector3(0.01f,0.1f,-0.03f);
	private Vector3 _creationPosition3 = new Vector3(0.06f,0.1f,-0.01f);
	public Transform _coinXp15;
	public Transform _coinXp30;
	public Transform _coinXp45;
	public Transform _coinBucket;
	public Transform _coinCloud;
	public Transform _coinWall;
	public Transform _coinBig;
	public Transform _coinShower;
	public Transform _coinShake;
	public Transform _coinStar;
	public Transform _coinGc;
	private int m_randomCoinGenerate;
	
	private float m_timeAtStart;
	
	/// <summary>
	/// Count of items spawned so far. It starts from the inspector value, so a non-zero start
	/// leaves fewer spawns before the cap.
	/// </summary>
	public int _noOfitemByDefault;
	public Transform _parent;
	private int random;
	public LevelManagement _levelManage;
	/// <summary>
	/// Spawn cap. With a start count of 0, this default of 3 and an interval of 5 s, items appear
	/// at about 5, 10 and 15 seconds and then stop.
	/// </summary>
	public int _noOfMaximumCoinType = 3;
	
	// Use this for initialization
	void Awake()
	{
		m_timeAtStart = Time.timeSinceLevelLoad;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// At or past the cap, `time` is pulled to the current time every frame, so the interval
		// test below can never pass again.
		if(_noOfitemByDefault >= _noOfMaximumCoinType)
		{
			time = Time.timeSinceLevelLoad;
		}
		// Compares against the same level-load clock that `time` is stored in; the test passes on
		// the first frame more than _timeInterval seconds after the last spawn.
		if(Time.timeSinceLevelLoad - time > _timeInterval)
		{
			_noOfitemByDefault++;
			// Integer Random.Range excludes its upper bound, so this yields 1 to 11, one value per
			// item type below, each with a 1 in 11 chance.
			m_randomCoinGenerate = Random.Range(1,12);
			switch(m_randomCoinGenerate)
			{
				case 1 :
					// Likewise yields 1 to 3, choosing one of the three spawn points with equal
					// chance.
					random = Random.Range(1,4);
					switch(random)
					{
						case 1 :
							// Every item in every branch spawns rotated 90 degrees about x.
							Transform tran = Instantiate(_coinXp15, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran.parent = _parent;
							break;
						case 2:
							Transform tran2 = Instantiate(_coinXp15, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran2.parent = _parent;
							break;
						case 3:
							Transform tran3 = Instantiate(_coinXp15, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran3.parent = _parent;	
							break;
					}
				break;
				// Type 2 mirrors type 1 but always uses the 30 item.
				case 2:
					random = Random.Range(1,4);
					switch(random)
					{
						case 1 :
							Transform tran4 = Instantiate(_coinXp30, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran4.parent = _parent;
							break;
						case 2:
							Transform tran5 = Instantiate(_coinXp30, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran5.parent = _parent;
							break;
						case 3:
							Transform tran6 = Instantiate(_coinXp30, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran6.parent = _parent;	
							break;
					}
				break;
				// Type 3 depends on the level. Below level 3, the first two points get the 15 item
				// and the third gets the 30 item; from level 3 up, all three points get the 45
				// item. Below level 3, the 15 item therefore comes out 1/11 + 2/33 = 5/33 of the
				// time, about 15 percent.
				case 3:
					random = Random.Range(1,4);
					switch(random)
					{
						case 1 :
						// _levelCount is read at spawn time, so a level change during play affects
						// the very next type 3 item.
						if(_levelManage._levelCount<3)
						{
							Transform tran7 = Instantiate(_coinXp15, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran7.parent = _parent;
						}
						else
						{
							Transform tran7 = Instantiate(_coinXp45, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran7.parent = _parent;
						}
							break;
						case 2:
						if(_levelManage._levelCount<3)
						{
							Transform tran8 = Instantiate(_coinXp15, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran8.parent = _parent;
						}
						else
						{
							Transform tran7 = Instantiate(_coinXp45, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran7.parent = _parent;
						}
							break;
						case 3:
						if(_levelManage._levelCount<3)
						{
							Transform tran9 = Instantiate(_coinXp30, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran9.parent = _parent;	
						}
						else
						{
							Transform tran7 = Instantiate(_coinXp45, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran7.parent = _parent;
						}
							break;
					}
				break;
				
				// Types 4 to 11 each map to a single prefab, one per type, in this order: bucket,
				// cloud, big, shower, shake, star, Gc and wall.
				case 4:
					random = Random.Range(1,4);
					switch(random)
					{
						case 1 :
							Transform tran10 = Instantiate(_coinBucket, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran10.parent = _parent;
						
						break;
						case 2:
							Transform tran11 = Instantiate(_coinBucket, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran11.parent = _parent;
							break;
						case 3:
							Transform tran12 = Instantiate(_coinBucket, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran12.parent = _parent;	
							break;
					}
				break;
				case 5:
					random = Random.Range(1,4);
					switch(random)
					{
						case 1 :
							Transform tran13 = Instantiate(_coinCloud, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran13.parent = _parent;
						
						break;
						case 2:
							Transform tran14 = Instantiate(_coinCloud, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran14.parent = _parent;
						break;
						case 3:
							Transform tran15 = Instantiate(_coinCloud, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran15.parent = _parent;	
							break;
					}
				break;
				case 6:
					random = Random.Range(1,4);
					switch(random)
					{
						case 1 :
							Transform tran16 = Instantiate(_coinBig, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran16.parent = _parent;
						
						break;
						case 2:
							Transform tran17 = Instantiate(_coinBig, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran17.parent = _parent;
						break;
						case 3:
							Transform tran18 = Instantiate(_coinBig, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran18.parent = _parent;	
							break;
					}
				break;
				case 7:
					random = Random.Range(1,4);
					switch(random)
					{
						case 1 :
							Transform tran19 = Instantiate(_coinShower, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran19.parent = _parent;
						break;
						case 2:
							Transform tran20 = Instantiate(_coinShower, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran20.parent = _parent;
						break;
						case 3:
							Transform tran21 = Instantiate(_coinShower, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran21.parent = _parent;	
							break;
					}
				break;
				case 8:
					random = Random.Range(1,4);
					switch(random)
					{
						case 1 :
							Transform tran22 = Instantiate(_coinShake, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran22.parent = _parent;
						break;
						case 2:
							Transform tran23 = Instantiate(_coinShake, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran23.parent = _parent;
						break;
						case 3:
							Transform tran24 = Instantiate(_coinShake, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran24.parent = _parent;	
							break;
					}
				break;
				case 9:
					random = Random.Range(1,4);
					switch(random)
					{
						case 1 :
							Transform tran25 = Instantiate(_coinStar, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran25.parent = _parent;
						break;
						case 2:
							Transform tran26 = Instantiate(_coinStar, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran26.parent = _parent;
						break;
						case 3:
							Transform tran27 = Instantiate(_coinStar, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran27.parent = _parent;	
							break;
					}
				break;
				case 10:
					random = Random.Range(1,4);
					switch(random)
					{
						case 1 :
							Transform tran28 = Instantiate(_coinGc, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran28.parent = _parent;
						break;
						case 2:
							Transform tran29 = Instantiate(_coinGc, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran29.parent = _parent;
						break;
						case 3:
							Transform tran30 = Instantiate(_coinGc, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran30.parent = _parent;	
							break;
					}
				break;
				// Type 11 uses the wall prefab, although that field is declared before the big
				// coin in the field list.
				case 11:
					random = Random.Range(1,4);
					switch(random)
					{
						case 1 :
							Transform tran31 = Instantiate(_coinWall, _creationPosition, Quaternion.Euler(90,0,0)) as Transform;
							tran31.parent = _parent;
						break;
						case 2:
							Transform tran32 = Instantiate(_coinWall, _creationPosition2, Quaternion.Euler(90,0,0)) as Transform;
							tran32.parent = _parent;
						break;
						case 3:
							Transform tran33 = Instantiate(_coinWall, _creationPosition3, Quaternion.Euler(90,0,0)) as Transform;
							tran33.parent = _parent;	
							break;
					}
				break;
			}
			// Restarting the timer after each spawn gives one item per interval rather than one
			// per frame once the interval has passed.
			time = Time.timeSinceLevelLoad;
		}
	}
}
