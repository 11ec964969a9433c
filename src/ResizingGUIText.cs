/*
 * Scales a GUIText pixel offset every frame by the viewport ratio, starting from the offset
 * captured in Start, and writes it only when it changes.
 */
using UnityEngine;

[RequireComponent(typeof(GUIText))]
public class ResizingGUIText : MonoBehaviour {

	  
	 private GUIText myText;
     public float pi_X,pi_Y;
     public float pi_Width, pi_Height;
     private Vector2 tempRect;
	 

	void Start() {
		
		
		 myText=gameObject.guiText;
      
         pi_X=myText.pixelOffset.x;
         pi_Y=myText.pixelOffset.y;
		
	}
	
	
	void Update () {
		
		
		
		tempRect.x=(pi_X)*ResizingViewport.instance.ratio;
         tempRect.y=(pi_Y)*ResizingViewport.instance.ratio;
		
		
		 if (myText.pixelOffset!=tempRect)	
			myText.pixelOffset=tempRect;
		
	
	}
	
	
	
	
}
