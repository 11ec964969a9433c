/*
 * Applies the saved mute setting to the global audio volume at scene start and, on the main page
 * only, creates the offline coin generation object unless one already exists.
 */
using UnityEngine;

public class Achievment : MonoBehaviour 
{
	#region enums
	public enum Page
	{ 
		LEVEL, 
		MAIN
	}
    #endregion
  
    #region public variables
    public Achievment.Page _page;
    public LevelManagement _levelManage;
    public TotalCoins _totalCoinsScript;
    public GameObject _offlineConinGenerationManage;
    public GameObject _SuperSonic;
    public GameObject _SponserPlay;
    #endregion
    #region unity methods
	// Use this for initialization
	void Start ()
	{
        // sound
        // mute
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            // A stored "sound" of 1 means muted and 0 means unmuted; any other value leaves the
            // listener volume as it was.
            AudioListener.volume = 0.0f;
        }
            // unmute
        else if (PlayerPrefs.GetInt("sound") == 0)
        {
            AudioListener.volume = 1;
        }
          if (_page == Achievment.Page.MAIN)
          {
              // Unity adds a "(Clone)" suffix to an instantiated object's name, so this lookup
              // stops a second copy when the main page loads again.
              if (GameObject.Find("CoinGenerationCheck(Clone)") == null)
                  Instantiate(_offlineConinGenerationManage);
          }

	}

	// Update is called once per frame
	void Update ()
	{
		
	}
	void OnApplicationPause()
    {
	}
	public void SaveAchievmentCoins(int Coins)
	{
	}
	public void saveAchievmentLevel(int level)
	{
	}
	public void saveAchievmentGcCoins(int gcCoins)
	{
	}
	public void saveAcheimentTheme(int themeNo)
	{
	}
   #endregion
}
