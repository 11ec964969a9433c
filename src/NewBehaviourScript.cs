/*
 * Sets the quality level, target frame rate and antialiasing at start. It then measures frames per
 * second over each _UpdateInterval and draws the rounded-down value as a red button on top of
 * other GUI.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour 
{
	private float mfLastInterval;
	private int miFrames;
	public float fps;
	public float _UpdateInterval = 0.5f;
	// Use this for initialization
	void Start () 
	{
		// setting quality levels
		switch(Application.platform)
		{
			// Platforms other than the Windows editor and Android keep their current quality
			// level.
			case RuntimePlatform.WindowsEditor:
				QualitySettings.SetQualityLevel(3, true);
				break;
			case RuntimePlatform.Android:
				QualitySettings.SetQualityLevel(2, true);
				break;
		}
	    Application.targetFrameRate = 60;
    	QualitySettings.antiAliasing = 4;
		this.mfLastInterval = Time.realtimeSinceStartup;
		this.miFrames 	    = 0;
	}
	
	void OnGUI()
	{
		GUI.depth = -1000;
		GUI.color = Color.red;
		
		string fps = Mathf.FloorToInt(this.fps) + "";
		GUILayout.Button(fps);
	}
	
	void Update()
	{
		this.miFrames++;
		float time = Time.realtimeSinceStartup;
		
		// Interval ended - update GUI text and start new interval
		if(time > this.mfLastInterval + _UpdateInterval)
		{
			// Divides frames by elapsed real time; for example, 30 frames over 0.5 s gives 60.
			this.fps = miFrames / (time - mfLastInterval);
			this.miFrames = 0;
			this.mfLastInterval = time;
		}
	}
}
