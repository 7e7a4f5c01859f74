using UnityEngine;

public class SetParent : MonoBehaviour
{
    private bool start;
    public GameObject map;
    public GameObject rambo;
    private void OnBecameVisible()
    {
        start = true;
    }
    private void OnBecameInvisible()
    {
        start = false;
    }
    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // While the renderer is on screen, rambo is re-parented under map every frame; off screen
        // the parent is left unchanged.
        if (start)
        {
            rambo.transform.SetParent(map.transform);
        }
    }
}
