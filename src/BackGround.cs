/*
 * Stretches this object to fill the main camera's view: Start reads three viewport corners on the
 * near clip plane as world points, measures the visible width and height between them, and Resize
 * divides those into the local scale.
 */
using UnityEngine;

public class BackGround : MonoBehaviour {

    public Vector3 LeftCorner;
    public Vector3 RightCorner;
    public Vector3 Height;
    public float ResWidth = 0;
    public float ResHeight = 0;

	// Use this for initialization
	void Start () {
        LeftCorner = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, Camera.main.nearClipPlane));
        RightCorner = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, Camera.main.nearClipPlane));
        Height = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, Camera.main.nearClipPlane));

        ResWidth = (RightCorner - LeftCorner).magnitude;
        // Height holds the top-right corner, so this spans bottom-right to top-right.
        ResHeight = (Height - RightCorner).magnitude;
       
        Resize();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void Resize() 
    {
        // For example, a visible width of 16 gives an x scale of 2.
        transform.localScale = new Vector2(ResWidth/8, ResHeight/12.5f);
        print("ResWidth :" + ResWidth + "ResHeight:" + ResHeight);

    }
}
