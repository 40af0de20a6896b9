using UnityEngine;

public class BackgroundSpawner : MonoBehaviour {

	public static BackgroundSpawner myScript;

	public bool Is_Temp;

	public bool Is_Temp_Lvl;

	// Use this for initialization
	void Start () 
	{
		myScript = this;
	}
}
