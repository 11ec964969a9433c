/*
 * Drives the options screen: menu selections write the sound and fx settings to PlayerPrefs, and
 * Update reads them back every frame to choose which toggle object is shown and to set the global
 * audio volume. Back and stats selections, and a held Escape key, remove the option screen objects
 * by their instantiated names and spawn the main page, stats page or pause image in their place.
 * The shared GameHandler coordinates this. Its _gameState selects what Escape does in each scene,
 * and _time with _timeInterval throttle Escape so that holding the key acts at most once per
 * interval.
 */
using UnityEngine;

public class OptionPageManage : GUIItemsManager {

    /// <summary>
    /// Paired toggle objects; for a stored 0 or 1, Update keeps one of each pair active and the
    /// other hidden.
    /// </summary>
    public Transform _soundOn;
    public Transform _soundOff;

    public Transform _fxOn;
    public Transform _fxOff;
    /// <summary>
    /// Prefabs spawned on leaving the options: the main page on back, the stats page and its
    /// background on the stats item, and the pause image from hideOption.
    /// </summary>
    public Transform _mainPageScreen;
    public Transform _statsPageScreen;
    public Transform _pauseImage;
    public Transform _bgForStatsPage;

    /// <summary>
    /// Instantiated on every settled selection, before any item name is checked.
    /// </summary>
    public GameObject _clickSound;

    void Start () {


        // The back item and Escape in scene 0 send the matching Hide_Banner_Ads request.
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty);


        // Base-class setup; OnSelectedEvent ignores selections until the base state is Settled.
        Init();



    }

    public override void OnSelectedEvent(GUIItem item)
    {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
        {
            Instantiate(_clickSound);
            Debug.Log("------- IN derived Class.. GUI item selected : " + item.name);


            if(item.name == "OnSound")
            {
                // A stored 1 makes Update mute AudioListener and show _soundOff; a stored 0 makes
                // it set volume 1 and show _soundOn.
                PlayerPrefs.SetInt("sound", 1);
              
            }
            else if(item.name == "OffSound")
            {
                PlayerPrefs.SetInt("sound", 0);

            }

            if (item.name == "OnFX")
            {
                // The fx value only decides which fx toggle object is shown; this class sets no
                // volume from it.
                PlayerPrefs.SetInt("fx", 1);
            }
            else if (item.name == "OffFX")
            {
                PlayerPrefs.SetInt("fx", 0);
            }

            // These checks are separate ifs rather than one else chain, but the item names are
            // distinct, so at most one branch acts per selection.
            if (item.name == "back from option")
            {


                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty);
                // Unity appends (Clone) to instantiated copies, so these Find calls look up
                // spawned prefabs by exact name; if one is missing, Find returns null and the
                // .gameObject access throws.
                GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage = GuiRotate.CanRotate.ON;
                GameHandler.instance._ApplicationQuit = false;
                // Escape in scene 0 closes the option page only in state 2, and in state 1 it just
                // moves the timer, so this marks the options as closed.
                GameHandler.instance._gameState = 1;
                Destroy(GameObject.Find("ScreenManager Option(Clone)").gameObject);
                Destroy(GameObject.Find("Option Page(Clone)").gameObject);
                Instantiate(_mainPageScreen, Vector3.zero, Quaternion.identity);
            }



            // In-level variant: it tears down the level option screen and shows the pause image
            // instead of the main page, leaving the options state as Escape does.
            if(item.name == "back from optionLevel")
            {
                hideOption();   
                GameHandler.instance._gameState = 2;
            }

            if(item.name == "player stats")
            {
                Destroy(GameObject.Find("ScreenManager Option(Clone)").gameObject);
                Destroy(GameObject.Find("Option Page(Clone)").gameObject);
                // The background spawns at (.5, .5, 0) and the stats page at the origin; this
                // branch leaves _gameState and the banner unchanged.
                Instantiate(_bgForStatsPage, new Vector3(.5f , .5f , 0), Quaternion.identity);
                Instantiate(_statsPageScreen, Vector3.zero, Quaternion.identity);
            }
        }
    }





	// Update is called once per frame
	void Update () {

        // GetKey is true on every frame the key is held, so most branches below are gated by
        // _timeInterval; e.g. with _time 10.0 and _timeInterval 0.5, a frame at 10.3 is ignored,
        // and one at 10.6 acts and sets _time to 10.6.
        if (Input.GetKey(KeyCode.Escape))
        {

            if (Input.GetKey(KeyCode.Escape))
            {
                print(Application.loadedLevel);
                // Application.loadedLevel is the build index of the current scene; each scene
                // reacts to its own _gameState values, and unlisted states do nothing.
                switch (Application.loadedLevel)
                {

                    case 0:


                        // Sent on every Escape frame in scene 0, whatever the state.
                        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty);
                        

                        switch (GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState)
                        {

                            case 1:

                                // In scene 0 state 1, only the throttle timestamp moves and
                                // nothing is closed.
                                if (Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval)
                                {
                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                                }
                                
                                break;
                            case 2:
                                // Not interval-gated: the options close on the first Escape frame
                                // and _time is stamped; later frames of the same hold reach only
                                // the state-1 timer branch.
                                GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                                
                                GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage = GuiRotate.CanRotate.ON;
                            
                                Destroy(GameObject.Find("ScreenManager Option(Clone)").gameObject);
                                Destroy(GameObject.Find("Option Page(Clone)").gameObject);
                                Instantiate(_mainPageScreen, Vector3.zero, Quaternion.identity);

                                GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 1;

                                GameHandler.instance._ApplicationQuit = false;
                            
                                
                                break;
                            case 3:
                            
                                break;
                        }
                        break;

                    case 1:

                        switch (GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState)
                        {
                            // Scene 1 closes the level options from state 4. Because this sets
                            // state 2 first, the trailing state-4 check skips on the same frame,
                            // so hideOption runs once.
                            case 4:

                                if (Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval)
                                {
                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                                {
                                    hideOption();

                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
                                }
                                }
                                break;
                        }
                        
                        break;

                    case 2:

                        switch (GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState)
                        {
                            // Scenes 2 and 3 close the level options from state 1 rather than
                            // state 4.
                            case 1:

                                if (Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval)
                                {
                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                                    {
                                        hideOption();

                                        GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
                                    }
                                }
                                break;
                        }
                        break;

                    case 3:

                        switch (GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState)
                        {
                            case 1:
                                

                                if (Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval)
                                {
                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                                {
                                    hideOption();

                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
                                }
                                }
                                break;


                        }

                        break;
                }
            }


            // This state-4 check runs in every scene, once per interval like the checks above.
            if (GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState == 4 && Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval)
            {
                GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                {
                    hideOption();

                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
                }
            }
        }

        // PlayerPrefs.GetInt returns 0 for a missing key, so until a choice is stored the sound
        // stays on and _soundOn shows; stored values other than 0 or 1 leave objects and volume
        // untouched.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            _soundOff.gameObject.SetActive(true);
            _soundOn.gameObject.SetActive(false);
            // AudioListener.volume is global, so this mutes all audio, not just this screen, and
            // it is reapplied every frame.
            AudioListener.volume = 0;
            
        }else if(PlayerPrefs.GetInt("sound") == 0)
        {
            _soundOn.gameObject.SetActive(true);
            _soundOff.gameObject.SetActive(false);
            AudioListener.volume =1;
           
        }

        if (PlayerPrefs.GetInt("fx") == 1)
        {
            _fxOff.gameObject.SetActive(true);
            _fxOn.gameObject.SetActive(false);
           
        }
        else if (PlayerPrefs.GetInt("fx") == 0)
        {
            _fxOn.gameObject.SetActive(true);
            _fxOff.gameObject.SetActive(false);
           
        }
	}

    /// <summary>
    /// Destroys the two in-level option clones by name and spawns the pause image at the origin;
    /// each caller then sets _gameState to 2.
    /// </summary>
    void hideOption()
    {
        
        print("hiiiii");
        Destroy(GameObject.Find("ScreenManager OptionLevel(Clone)"));
        Destroy(GameObject.Find("Option PageLevel(Clone)"));
        Instantiate(_pauseImage, Vector3.zero, Quaternion.identity);
    }
}
