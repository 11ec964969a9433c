using UnityEngine;

public class DestroyTest : MonoBehaviour
{
    public Transform _text;

    // Start is called before the first frame update
    void Start()
    {
        init();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void init() {
        // A missing "text" key reads as 0, so the text stays visible until a 1 is stored.
        if (PlayerPrefs.GetInt("text") == 1)
        {
            // Deactivates the text's GameObject rather than destroying it.
            _text.gameObject.SetActive(false);
        }
    }
}
