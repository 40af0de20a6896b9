using UnityEngine;

public class PlayerCollision : MonoBehaviour 
{
	//Variables Zone
	public static PlayerCollision myScript;
	public GameObject Dots;//Dots


	public bool Is_Destroy;//Dot Detect
	public bool Is_CamShake;//Cam Shake Detect
	public bool Is_LevelFail;//Level Fail Detect


	/// <summary>
	/// Turns false after the first destroy or fail, so each branch runs only once per round.
	/// </summary>
	public bool Is_Temp1 = true;

	// Use this for initialization
	void Start () 
	{

		myScript = this;

	}

	// Update is called once per frame
	void Update () 
	{

		//Destroy and Game Fail Check
		//Destroy
		if (Is_Destroy && PlayerControl.Is_Move == false && Is_Temp1) 
		{


			GameObject.Find("Dot").gameObject.GetComponent<SpriteRenderer>().enabled=false;
			Is_CamShake = true;
			Is_Temp1 = false;
		}
		//Game Fail/Level fail
		if (Is_LevelFail && Is_Temp1) 
		{
			print("Enemy Hitted Player Game Fail");
			PlayerControl.Is_Move = false;
			GameObject.Find("Dot").gameObject.GetComponent<SpriteRenderer>().enabled=false;
			Is_CamShake = true;
			PlayerControl.Is_PlayerMove = false;
			GUI_InGame.myScript.Invoke ("Out_GameFn",0);
			GUI_Menu.myScript.Is_GameReady2Start=false;
			Is_Temp1=false;
		}



	}

	void OnCollisionEnter(Collision obj)
	{
		print ("Colliding with : " + obj.transform.name);
		Is_LevelFail = true;

	}
}
