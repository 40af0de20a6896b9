/*
 * Scales this object once at startup to match the main camera's view. Corners taken at the near
 * clip plane give the view's world width and height, and Resize divides them by fixed counts.
 */
using UnityEngine;

public class SpriteFixer_Port : MonoBehaviour 
{
	
	public Vector3 LeftCorner  ;
	public Vector3 RightCorner  ;
	public Vector3 Height  ;
	public float ResWidth;
	public float ResHeight;
		// Use this for initialization
		void Start () 
		{


				LeftCorner = Camera.main.ViewportToWorldPoint (new Vector3 (0, 0, Camera.main.nearClipPlane));
				RightCorner = Camera.main.ViewportToWorldPoint (new Vector3 (1.0f, 0, Camera.main.nearClipPlane));
		Height = Camera.main.ViewportToWorldPoint (new Vector3 (1.0f, 1.0f, Camera.main.nearClipPlane));


		ResWidth = (RightCorner - LeftCorner).magnitude;
		ResHeight = (Height - RightCorner).magnitude;
		Resize ();
	
		}
	
		// Update is called once per frame
		void Update () 
		{

		}

	private void Resize()
			{

		// Example: a view 5 units wide and 10 high gives scale (0.625, 0.8).
		transform.localScale = new Vector2(ResWidth/8f, ResHeight/12.5f);
		print("ResWidth :"+ResWidth +"ResHeight:"+ResHeight);


	}
}
