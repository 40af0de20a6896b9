/*
 * Spawns obstacle prefabs under a per-round container attached to the level object. When
 * Is_GameRestarted is set, the next Update calls GameStartObs to build a fresh container with
 * three opening obstacles. While the mouse is held in a started, ready game, a frame count arms
 * spawning and then drops random obstacles into the container. A level fail from PlayerCollision
 * destroys the container once, removing all its obstacles.
 */
using UnityEngine;

public class RandomObjects : MonoBehaviour 
{

	public static RandomObjects myScript;

	public GameObject MyLEVEL;

	//Main Child
	public GameObject MyLevelChild;

	//Sub Child
	private GameObject MyLevelChildTemp;

	//Obstacles
	public GameObject[] ObsObjects;

	//Random
	private int RandObj;

	//Random Position Y axis
	private int ValueY;

	public bool Is_Temp0;

	/// <summary>
	/// Starts true so the first Update builds the opening layout.
	/// </summary>
	public bool Is_GameRestarted=true;

	// Use this for initialization
	void Start () 
	{
		myScript = this;

		RandObj = Random.Range (0, ObsObjects.Length);

		print ("Rand Obj Count : " + RandObj);
	}
	private int HeldFrames;

	private bool Is_SpawnArmed=false;

	private bool Is_TempForClear=true;

	// Update is called once per frame
	void Update () 
	{

		if(Is_GameRestarted)
		{
			GameStartObs();
			Is_GameRestarted=false;
		}


		//For Spawning
		if (Input.GetMouseButton (0) && GUI_Menu.myScript.Is_GameStarted && GUI_Menu.myScript.Is_GameReady2Start) 
		{

			
				// Counts only frames with the button down, and only GameStartObs resets it.
				// Example: the 100th held frame arms spawning and, being a multiple of 50, also
				// spawns; more spawns follow at 150, 200 and so on.
				HeldFrames++;
				if (HeldFrames == 100) 
				{
					Is_SpawnArmed = true;
				} 
				if (HeldFrames % 50 == 0 && Is_SpawnArmed) 
				{
					Is_Temp0 = true;
				}
				
		}



		//For Spawning
		if (Is_Temp0) 
		{
			RandObj = Random.Range (0, ObsObjects.Length);
			// Integer Random.Range excludes its upper bound, so every prefab index can be picked.
			GameObject NewObs = Instantiate (ObsObjects [RandObj] ,new Vector3( 0 , 8,0) ,Quaternion.identity) as GameObject;
			NewObs.gameObject.tag ="ChildObj";
			NewObs.gameObject.transform.parent=MyLevelChildTemp.gameObject.transform;
			Is_Temp0=false;

		}

		if (PlayerCollision.myScript.Is_LevelFail && Is_TempForClear) 
		{
			print ("Count : " + MyLEVEL.gameObject.transform.childCount);

			// Removes every spawned obstacle at once; Is_TempForClear limits this to once per failed round.
			Destroy(GameObject.Find("MyLevelChild").gameObject);

			Is_TempForClear=false;
		}


	}

	/// <summary>
	/// Needs at least three ObsObjects entries, and the container name set here is what the fail
	/// branch looks up.
	/// </summary>
	private void GameStartObs()
	{

		Is_Temp0 = false;
		Is_TempForClear = true;
		HeldFrames = 0;
		Is_SpawnArmed = false;

		MyLEVEL.transform.position = new Vector3 (0, 0, 0);
		MyLevelChildTemp = Instantiate (MyLevelChild, Vector3.zero, Quaternion.identity) as GameObject;
		MyLevelChildTemp.transform.parent = MyLEVEL.transform;
		MyLevelChildTemp.name="MyLevelChild";
		

		GameObject FirstObs = Instantiate (ObsObjects [0]
		                                   , ObsObjects [0].transform.position
		                                   , Quaternion.identity) as GameObject;

		FirstObs.gameObject.transform.parent = MyLevelChildTemp.gameObject.transform;
		
		GameObject SecondObs = Instantiate (ObsObjects [1]
		                                    , ObsObjects [1].transform.position
		                                    , Quaternion.identity) as GameObject;
		
		SecondObs.gameObject.transform.parent = MyLevelChildTemp.gameObject.transform;
		
		GameObject ThirdObs = Instantiate (ObsObjects [2]
		                                   , ObsObjects [2].transform.position
		                                   , Quaternion.identity) as GameObject;
		
		ThirdObs.gameObject.transform.parent = MyLevelChildTemp.gameObject.transform;



	}
}
