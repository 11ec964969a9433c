/*
 * Fits the camera viewport to the reference aspect from ResizingDefaultSizes, adding bars at the
 * sides or at the top and bottom. ratio is the smaller of screen width over reference width and
 * screen height over reference height, recomputed every frame and published through the static
 * instance for text scaling.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class ResizingViewport : MonoBehaviour {
	
	
	
	 public static ResizingViewport instance; 
	 private Rect tempRect;
	 public float ratio;
	 private bool isTooWide;
	


	void Start() {
		
		
		
		  instance = this;
		ratio = Screen.width/ResizingDefaultSizes.Instance.DefaultResolutionWidth;
		if (ratio > Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight)
		{
			ratio = Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight;
			isTooWide = true;
		}
		
	}
	
	void Awake () {	}
	
	
	void Update () {
	
		ratio = Screen.width/ResizingDefaultSizes.Instance.DefaultResolutionWidth	;
		if ( ratio >  Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight)
		{
			ratio = Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight;
			isTooWide = true;
		}
		else isTooWide = false;
		
		
		
		if (isTooWide) {
			// Example: a 1470 by 550 screen gives a width ratio of 2 and a height ratio of 1, so
			// ratio is 1, the rect width is 735/1470 = 0.5 and x is 0.25, centring the view.
			if (tempRect.width != (ResizingDefaultSizes.Instance.DefaultResolutionWidth*(ratio)/Screen.width)) 
			{

				 ratio = Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight;
				
				tempRect.width = ResizingDefaultSizes.Instance.DefaultResolutionWidth*(ratio)/Screen.width;
				tempRect.height = 1;
				 
				 
				
				tempRect.x = (1-tempRect.width)/2;
				tempRect.y = 0;
			}
		}
		
		
		
		
		// as the original screen is too even wide, we need to adjust to height ,  ex: 100% wid  85% height
		else {
			if (tempRect.height != (ResizingDefaultSizes.Instance.DefaultResolutionHeight*(ratio/Screen.height))) 
			{
				ratio = Screen.width/ResizingDefaultSizes.Instance.DefaultResolutionWidth;
				
				tempRect.width = 1;
				tempRect.height = ResizingDefaultSizes.Instance.DefaultResolutionHeight*(ratio)/Screen.height;
				
				tempRect.x = 0;
				tempRect.y =(1-tempRect.height)/2;
			}
		}
		
		
			// The rect is rebuilt only when its size no longer matches the ratio, and it is
			// written to the camera only when it differs.
			if (camera.rect != tempRect) camera.rect = tempRect;
		

	}
	
	
	

	
}
