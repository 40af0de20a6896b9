using UnityEngine;

public class GamePlayerPrefs : MonoBehaviour {

	/// <summary>
	/// PlayerPrefs key for the best score, read and written by PlayerControl.
	/// </summary>
	public static string GameBestScore = "GameBestScore";//Game BestScore

	// Use this for initialization
	void Start () {


	
	}
	
	// Update is called once per frame
	void Update () {

		

	
	}
}
