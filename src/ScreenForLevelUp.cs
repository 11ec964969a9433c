/*
 * Offers level-up rewards as menu items. A settled selection spawns the matching reward prefab,
 * turns on coinControls in the CoinsAndTrigger component, moves root-level objects tagged
 * specialCoins under ListOfAllCoins, and then destroys this menu. Start must run first, because it
 * calls the base Init and fills _parent. Each branch repeats these steps with a different prefab,
 * except the giant reward, which skips the reparenting.
 */
using UnityEngine;

public class ScreenForLevelUp : GUIItemsManager {

    /// <summary>
    /// Reward prefabs, one for each item name checked in OnSelectedEvent.
    /// </summary>
    public GameObject _xp15;
    public GameObject _xp30;
    public GameObject _xp45;
    public GameObject _cloud;
    public GameObject _giant;
    public GameObject _shake;
    public GameObject _shower;
    public GameObject _wall;
    /// <summary>
    /// Shared spawn point for every reward; each spawn is rotated 90 degrees about X.
    /// </summary>
    public Vector3 _placeWhereInstantiate = new Vector3(0.033f, 0.23f, 0.2f);

    private void Awake()
    {
        
    }

	// Use this for initialization
	void Start () {
        Init();
        // Replaces any Inspector-assigned _parent with the object named ListOfAllCoins; if none
        // exists, Find returns null and the .transform access throws here.
        _parent = GameObject.Find("ListOfAllCoins").transform;
	}

    public Transform _parent;
    public override void OnSelectedEvent(GUIItem item)
    {

        // Selections are ignored unless the base manager state is Settled.
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
        {
            if (item.name == "okXp15")
            {
                // Instantiate adds the spawn to the scene at once, so any specialCoins-tagged
                // objects it contains are found by the search below.
                Instantiate(_xp15, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                // Only objects with no parent are moved; e.g. of three tagged coins, one already
                // under another transform, two are reparented and that one stays where it is.
                foreach (GameObject _specialCoins in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (_specialCoins.transform.parent == null)
                    {
                        _specialCoins.transform.parent = _parent;
                    }

                    print(_specialCoins.name);
                }
                // Destroy is deferred to the end of the frame, so the later name checks still run;
                // they cannot match, because the item names are distinct.
                Destroy(gameObject);
            }
            if (item.name == "okXp30")
            {
                Instantiate(_xp30, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject _specialCoins in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (_specialCoins.transform.parent == null)
                    {
                        _specialCoins.transform.parent = _parent;
                    }

                    print(_specialCoins.name);
                }
                Destroy(gameObject);
            }
            if (item.name == "okXp45")
            {
                Instantiate(_xp45, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject _specialCoins in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (_specialCoins.transform.parent == null)
                    {
                        _specialCoins.transform.parent = _parent;
                    }

                    print(_specialCoins.name);
                }
                Destroy(gameObject);
            }



            // The first four checks are independent ifs and the rest form one else-if chain;
            // either way, only the branch whose name matches does anything.
            if (item.name == "okCloud")
            {
                Instantiate(_cloud, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject _specialCoins in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (_specialCoins.transform.parent == null)
                    {
                        _specialCoins.transform.parent = _parent;
                    }

                    print(_specialCoins.name);
                }
                Destroy(gameObject);
            }



            // Unlike every other branch, the giant reward leaves tagged coins where they are and
            // only sets coinControls.
            if (item.name == "okGiant")
            {
                Instantiate(_giant, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                Destroy(gameObject);
            }
            else if (item.name == "okShake")
            {
                Instantiate(_shake, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject _specialCoins in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (_specialCoins.transform.parent == null)
                    {
                        _specialCoins.transform.parent = _parent;
                    }

                    print(_specialCoins.name);
                }
                Destroy(gameObject);
            }
            else if (item.name == "okShower")
            {
                Instantiate(_shower, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject _specialCoins in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (_specialCoins.transform.parent == null)
                    {
                        _specialCoins.transform.parent = _parent;
                    }

                    print(_specialCoins.name);
                }
                Destroy(gameObject);
            }
            else if (item.name == "okWall")
            {
                // Last branch; an item name that matches none of the checks spawns nothing and
                // leaves the menu alive.
                Instantiate(_wall, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                
                foreach (GameObject _specialCoins in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (_specialCoins.transform.parent == null)
                    {
                        _specialCoins.transform.parent = _parent;
                    }
                    print(_specialCoins.name);
                }
                Destroy(gameObject);
            }
           

        }


    }

  

	
}
