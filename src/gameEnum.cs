using UnityEngine;

/// <summary>
/// PlayerPrefs key names.
/// </summary>
public class gameEnum {

	public static string LevelsUnlocked = "LevelsUnlocked";//levels unlocked, read by GSConfig

	public static string NoAds = "NoAds";//"true" once no ads is bought, read and written by Store_RS
}
