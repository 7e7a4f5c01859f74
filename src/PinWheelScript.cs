using UnityEngine;

public class PinWheelScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Mirrors the sprite every frame to fake spinning, so the rate follows the frame rate.
        if(gameObject.transform.localScale.x==-1)
        {
            gameObject.transform.localScale = new Vector3(1,1,1);
        }
		else
        {
            gameObject.transform.localScale = new Vector3(-1,1,1);
        }
    }
}
