using UnityEngine;

public class SoundsScript_Game : MonoBehaviour {

	/// <summary>
	/// Set in Start; PlayerControl plays Sound_Score through it on every score step.
	/// </summary>
	public static SoundsScript_Game myScript;

	public GameObject Sound_Button;//Sounds
	public GameObject Sound_MenuBG;
	public GameObject Sound_PlayBG;
	public GameObject Sound_Crash;
	public GameObject Sound_InToLevel;
	/// <summary>
	/// Needs an AudioSource, because it is played through its audio component.
	/// </summary>
	public GameObject Sound_Score;
	// Use this for initialization
	void Start () 
	{
		myScript = this;


	
	}
	
	// Update is called once per frame
	void Update () {

		

	
	}
}
