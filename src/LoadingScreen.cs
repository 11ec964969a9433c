using UnityEngine;

/// <summary>
/// Draws a full-screen loading image with a progress bar that fills over loadTime seconds. At a
/// random moment partway through, it loads scene 1 additively, and it destroys itself once loadTime
/// has passed.
/// </summary>
public class LoadingScreen : MonoBehaviour 
{
	#region public variables

	public Texture2D loadingScreen;
	public Texture2D loadingBarBG;
	public Texture2D loadingBar;
	
	public float loadTime;
	// starting position of loading bar
	public float loadingBarStartPosX;
	public float loadingBarStartPosY;
	// width
	public float loadingBarWidth;
	// height
	public float loadingBarHeight;
	
	#endregion
	
	#region private variables
	private float width;
	private float height;
	private float time;
	private float midPointToLoad;
	private bool isCrossedMidPoint;
	#endregion
	
	#region unity methods
	void Awake()
	{
		// A random float between a quarter and seven eighths of loadTime; with loadTime 8, the
		// scene load starts somewhere between 2 and 7 seconds in.
		midPointToLoad = Random.Range(loadTime/4.0f, 7.0f * loadTime/8.0f);
		// hiding banner ads
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
	}
	
	void OnGUI()
	{
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingScreen);
		// drawing initially loading bar and background bar
        GUI.DrawTexture(new Rect(loadingBarStartPosX * width / 426.0f, loadingBarStartPosY * height / 320.0f, 2.0f * loadingBarWidth * width / 426.0f, loadingBarHeight * height / 320.0f), loadingBarBG);
        // Bar rectangles use a 426 by 320 reference layout scaled to the screen; on an 852 by 640
        // screen, a start x of 10 lands at 20. The fill is time / loadTime of loadingBarWidth, so
        // at loadTime it covers half of the background, which is drawn at twice that width.
        GUI.DrawTexture(new Rect(loadingBarStartPosX * width / 426.0f, loadingBarStartPosY * height / 320.0f, time / loadTime * loadingBarWidth * width / 426.0f, loadingBarHeight * height / 320.0f), loadingBar);
	}
	
	void Update()
	{
		// calculate depending on currenty resolution
		width = Screen.width;
		height = Screen.height;
		// progress time
		time += Time.deltaTime;
		// when crossed, loading game scene
		if (!isCrossedMidPoint && time > midPointToLoad)
		{
            // Additive loading keeps this object alive beside the new scene, so the bar keeps
            // drawing until loadTime.
            Application.LoadLevelAdditive(1);
			isCrossedMidPoint = true;
		}
			
		if(time > loadTime)
			Destroy(this.gameObject);
	}
	#endregion
}
