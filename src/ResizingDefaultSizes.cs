/*
 * Holds the reference resolution, 735 by 550 by default, that viewport scaling divides the screen
 * size by, and exposes one shared instance.
 */
using UnityEngine;


public class ResizingDefaultSizes : MonoBehaviour {



    public float DefaultResolutionWidth = 735;
    public float DefaultResolutionHeight = 550;

    
    private static ResizingDefaultSizes instance = null;
    void Awake()
    {
        instance = this;

    }

    public static ResizingDefaultSizes Instance
    {
        get
        {
            // If no component has woken yet, builds one on a new object kept across scene loads.
            if (instance == null)
            {
                GameObject obj = new GameObject();
                instance = obj.AddComponent<ResizingDefaultSizes>();
                obj.name = "ResizingDefaultSizes";
                DontDestroyOnLoad(obj);
            }
            return instance;
        }
    }


}
