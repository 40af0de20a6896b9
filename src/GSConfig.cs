/*
 * Holds the Google Play Games leaderboard and achievement ids and a sign-in flag, and unlocks
 * achievements from the saved count of unlocked levels. On mobile builds Start initialises the
 * games service and subscribes to its sign-in event, whose handler sets isSignG, and OnDisable
 * removes that handler.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {
	/// <summary>
	/// Set to true by a successful sign-in; nothing here clears it.
	/// </summary>
	public static bool isSignG;
	//Leader Board
	public static string LB_1 = "CgkIj5njodUQEAIQAA";
	//Achievement
	public static string ACH_1 ="CgkIj5njodUQEAIQAQ";
	public static string ACH_2 ="CgkIj5njodUQEAIQAg";
	public static string ACH_3 ="CgkIj5njodUQEAIQBA";
	public static string ACH_4 ="CgkIj5njodUQEAIQAw";
	public static string ACH_5 ="CgkIj5njodUQEAIQBg";
	
	void Start () {
		if(gameConfigs.ForMobile)
		{
			PlayGameServices.init("YOUR_PLAY_GAMES_APP_ID",true,true,true);
			GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		}
	}
	void Update(){
	}
	
	void OnDisable()
	{
		if(gameConfigs.ForMobile)
		{
			GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		}
	}
	
	void authenticationSucceededEvent( string param )
	{
		isSignG=true;
	}
	
	public static void checkAchievments()
	{
		if(gameConfigs.ForMobile)
		{
			// The thresholds are strict and cumulative: with 7 levels unlocked, each call unlocks
			// ACH_1 to ACH_3, and ACH_4 needs at least 9.
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>2)
			{
				Debug.Log("Ach_1");
				PlayGameServices.unlockAchievement(ACH_1,true);
			}
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>4)
			{
				Debug.Log("Ach_2");
				PlayGameServices.unlockAchievement(ACH_2,true);
			}
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>6)
			{
				Debug.Log("Ach_3");
				PlayGameServices.unlockAchievement(ACH_3,true);
			}
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>8)
			{
				Debug.Log("Ach_4");
				PlayGameServices.unlockAchievement(ACH_4,true);
			}
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>10)
			{
				Debug.Log("Ach_5");
				PlayGameServices.unlockAchievement(ACH_5,true);
			}
			
		}
	}
}
