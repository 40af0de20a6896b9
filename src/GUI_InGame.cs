/*
 * Drives a full-screen overlay: Start publishes the instance through myScript, sizes the
 * GUITexture to the screen and hides it; In_GameFn shows it green, fading to alpha 0.1, and
 * Out_GameFn switches it to red and fades it out after 0.5 seconds.
 */
using UnityEngine;

//GUI Source Script
public class GUI_InGame : MonoBehaviour
{
    public static GUI_InGame myScript;
    //Green Rectangle
    public GUITexture Box_Green;
    public Texture Tex_Green;
    public Texture Tex_Red;
   
 
	// Use this for initialization
	void Start () 
	{
        // Assigned in Start, so myScript is null before this object's Start runs.
        myScript = this;
      
		Box_Green.pixelInset = new Rect(0,0, Screen.width, Screen.height);
        Box_Green.enabled = false;
	}	
	// Update is called once per frame
	void Update () 
	{
	
	}
    public void In_GameFn()
    {
        Box_Green.enabled = true;
        iTween.FadeTo(Box_Green.gameObject,iTween.Hash("alpha",0.1,"time",0.2,"delay",0,"easetype",iTween.EaseType.linear));
        Box_Green.texture = Tex_Green;
    }
    public void Out_GameFn()
    {
        iTween.FadeTo(Box_Green.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.5, "easetype", iTween.EaseType.linear));
        Box_Green.texture = Tex_Red;
    }
}
