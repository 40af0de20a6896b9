using UnityEngine;

public class PlayerControl : MonoBehaviour 
{
	public static PlayerControl myScript;//My Player Script
	public GameObject MyGameCamera;//CameraHolder

	public GameObject MyLevel;//MyLevelHolderParent
	private RaycastHit hit;
	public int Speed ;//Speed control

	public int My_Distance ;//Dist

	public int My_Distance_temp ;//dist temp

	/// <summary>
	/// Static so other scripts can start or pause the level scroll.
	/// </summary>
	public static bool Is_Move = false;//check Move for Pause

	public static bool Is_PlayerMove=true;

	public GUIText MyScore ;//Score label

	public GUIText Score_T ;//Againscore

	public GUIText BestScore_T ;//BestScore

	public GUIText ShareBestScore_T ;//ShareScore

	public int Score;//Dist as  Score

	public int BestScore;//BestScore

	public bool Is_NewBestSCore;

	// Use this for initialization
	void Start () 
	{
		myScript = this;

		// Fonts scale with screen width: a 1080 px wide screen gives 108 for the score and 83 for
		// the others.
		MyScore.fontSize=Screen.width/10;
		Score_T.fontSize=Screen.width/13;
		BestScore_T.fontSize=Screen.width/13;
		ShareBestScore_T.fontSize=Screen.width/13;
		MyScore.text="0";

		Score=0;

		// GetInt returns 0 when no best score has been saved yet.
		BestScore = PlayerPrefs.GetInt(GamePlayerPrefs.GameBestScore);
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Score is read before this frame's distance increment, so during the best-score check it
		// is one below My_Distance.
		Score = My_Distance;

		if (Input.GetMouseButton (0)) 
		{
			if (GUI_Menu.myScript.Is_GameStarted && GUI_Menu.myScript.Is_GameReady2Start)
				Is_Move = true;


		}
			

		if (Is_Move) 
		{

			//Main Move
			MyLevel.transform.Translate (-Vector3.up * Time.deltaTime * Speed);

			//Get Scores
			My_Distance_temp++;
			// Distance grows by one every 50 moving frames, so it follows frame rate rather than
			// time: frame counts 1, 51 and 101 give distances 1, 2 and 3.
			if (My_Distance_temp % 50 == 1) 
			{
				My_Distance++;
				//Main label
				MyScore.text = My_Distance.ToString () + "";
				//Againscore
				Score_T.text=My_Distance.ToString () + "";

				//PlaySound
				SoundsScript_Game.myScript.Sound_Score.audio.Play();

				BestScoreCheck();
			}


			//Dot Spawn Checker
			PlayerCollision.myScript.Is_Destroy = true;

		}




	}

	void OnGUI()
	{



	}

	private void BestScoreCheck()
	{
			// A tie also counts, so the best score keeps rising with the current run.
			if (Score >= BestScore) 
			{
				// Adding one makes the saved best equal the distance on screen: distance 7, Score
				// 6, best 7.
				BestScore=Score+1;
					BestScore_T.text=(BestScore).ToString();
				PlayerPrefs.SetInt (GamePlayerPrefs.GameBestScore,BestScore);
				print ("Got new Best Score : " + BestScore);
			ShareBestScore_T.text=BestScore_T.text;
	
			Is_NewBestSCore=true;

		
			}
			else 
			{
						BestScore_T.text=(BestScore)+"";

						print ("Old Best Score Only : " + BestScore);
	
			Is_NewBestSCore=false;
			}
	}
}
