/*
 * Runs the menu, help, retry, share and settings screens of the game by hit-testing GUITexture
 * screen rects against the primary mouse button and sliding or fading panels with iTween. A press
 * latches an Is_Btn_* flag in ButtonDown, and ButtonUp acts on the matching release; the 3D play
 * button is found by a physics raycast instead of a rect. Each frame Update also polls
 * PlayerCollision's level-fail flag and, once per failure, shows either the best-score share panel
 * or the retry panel. A restart goes through TryAgainOut, which resets flags on PlayerCollision,
 * BackgroundSpawner and RandomObjects so the next press starts play again. Start sizes the
 * textures to the screen and starts an endless punch animation on the retry share buttons.
 */
using UnityEngine;

/// <summary>
/// Start stores the instance in the static myScript, so other scripts reach it through that field;
/// if several instances exist, the last one to run Start is the one they see.
/// </summary>
public class GUI_Menu : MonoBehaviour
{
    /// <summary>
    /// Starts true and is set false only by MenuVar; nothing in this class sets it back to true,
    /// and as a static it keeps its value across scene loads in the same process.
    /// </summary>
    public static bool Is_InMenu = true;
    public static GUI_Menu myScript; 
	/// <summary>
	/// Becomes true through MenuVar, after the help panel is dismissed or a retry begins, and false
	/// again in TryAgainIn and ShareBest. While it is true, Update treats the next press as the
	/// start of play.
	/// </summary>
	public bool Is_GameStarted = false;

    public GUITexture Title_Dare;
    public GUITexture Title_T;
    public GUITexture Title_O;
    public GUITexture Title_Cr;
    public GUITexture Title_Ss;
    /// <summary>
    /// Menu_Out and MenuIn look the title up by name with GameObject.Find("Title") rather than
    /// through this field.
    /// </summary>
    public GameObject Title;

    /// <summary>
    /// Unlike the GUITexture buttons, this is a 3D object, hit by the raycast in ButtonDown through
    /// its "Btn_Play" tag, and moved as a whole object by the menu tweens.
    /// </summary>
    public GameObject Btn_Play;
    public GUITexture Btn_Lb;
    public GUITexture Btn_Sound;
    public GUITexture Btn_NoAds;
    public GUITexture Btn_Mg;
    public GUITexture Btn_Share;
    public GUITexture Btn_RateIt;
    public GUITexture Btn_Set;
    /// <summary>
    /// Press latches: ButtonDown sets them, ButtonUp reads and clears them, so a button acts only
    /// when press and release both land on it.
    /// </summary>
    bool Is_Btn_Play, Is_Btn_Lb, Is_Btn_Sound, Is_Btn_NoAds, Is_Btn_Mg, Is_Btn_Share, Is_Btn_RateIt, Is_Btn_Set, Is_Btn_Close_Set;

    public GUITexture Btn_Pause;
    public GUITexture Panel_Score;
    public GUITexture Ttl_i;
    public GUITexture Ttl_Guide;
    public GUITexture Panel_i;
    public GUITexture Ttl_MakeEffort;
    public GUITexture Tti_Retry;
    public GUITexture Ttl_Panel_MakeEff;
    /// <summary>
    /// Sized to the full screen in Start and used as a flash: most transitions fade it to alpha 0.5
    /// over 0.2 s, then back to 0 after a 0.3 s delay.
    /// </summary>
    public GUITexture Bg_Black;
    /// <summary>
    /// Hidden by the first press once play may start, and shown again by HelpHandOn after the help
    /// panel closes or a retry begins.
    /// </summary>
    public GameObject Help_Hand;

    public GUIText ScoreInGame;
    public GUIText Score;
    public GUIText BestScore; 
	public GUIText BestScoreShare; 
	/// <summary>
	/// Deactivated by TryAgainIn and ShareBest when a level fails.
	/// </summary>
	public GameObject MyLevelll;

    /// <summary>
    /// Set true by TryAgainIn and ShareBest; nothing in this class sets it back to false, so after
    /// the first failure the 3D play button stays ignored, restarts go through Btn_PlayPlay, and
    /// closing the share panel returns to the retry screen.
    /// </summary>
    public bool Is_RetryBtn = false;

    public GameObject GameBG;
    public GUITexture Ttl_Congo;
    public GUITexture Icon_Share;
    public GUITexture Panel_Share;
    /// <summary>
    /// Panel_Share shows this texture when opened from the menu; ShareBest swaps in
    /// BestShareTexture instead.
    /// </summary>
    public Texture ShareTexture;
    public Texture BestShareTexture;
    public GUITexture Ttl_BestScore;
    public GUITexture Btn_Fb;
    public GUITexture Btn_Gplus;
    public GUITexture Btn_Inst;
    public GUITexture Btn_Twit;
    public GUITexture Btn_CloseShare;
    bool Is_Btn_CloseShare;

    /// <summary>
    /// Only ever set to true in this class, on the first press after a start or retry.
    /// </summary>
    public bool Is_GameReady2Start = false;

    public GUITexture Btn_PlayPlay;
    /// <summary>
    /// Latched by ButtonDown and cleared at the end of every ButtonUp; it only matters together
    /// with Is_RetryBtn.
    /// </summary>
    public bool Is_Btn_Play_Play;

    public GUITexture Btn_Fb_Try;
    public GUITexture Btn_FbMsg_Try;
    public GUITexture Btn_Watsap_Try;
    public GUITexture Btn_Twit_Try;
    bool Is_Btn_Fb_Try;
    bool Is_Btn_FbMsg_Try;
    bool Is_Btn_Watsap_Try;
    bool Is_Btn_Twit_Try;

    public GUITexture Panel_Settings;
    public GUITexture Btn_help;
    public GUITexture Btn_Close_Set;
    RaycastHit hit = new RaycastHit();
    /// <summary>
    /// Kept as fields so Update can build the ray before ButtonDown runs the cast, and the cast can
    /// write its result into hit.
    /// </summary>
    Ray ray = new Ray();

    /// <summary>
    /// One-shot guard for the first press of a run: true at load, false once that press has started
    /// play, and true again in TryAgainOut.
    /// </summary>
    bool Is_TempForHand = true;
    /// <summary>
    /// One-shot guard for failure handling. Is_LevelFail stays true across frames, so without this
    /// the fail screen, crash sound and ad call would repeat every frame; TryAgainOut clears both
    /// flags together.
    /// </summary>
    bool Is_TempForLvlFail = true;

    float GUITextureHeight;
    float GUITextureWidth;
    string TextureSourePath;
    /// <summary>
    /// Reference page size in pixels. GuiTextureSizer scales each texture by the ratio of the real
    /// screen to this page, so layouts keep their proportions on any resolution.
    /// </summary>
    float GUIPageWidth = 800;
    float GUIPageHeight = 1280;

	// Use this for initialization
	void Start ()
	{
        // Assigned in Start, not Awake, so the static is only set once this Start has run.
        myScript = this;

        // Pixel insets are computed once from the screen size at start; a later resolution change
        // is not reapplied.
        GuiTextureSizer(Title_T);
        GuiTextureSizer(Title_O);
        GuiTextureSizer(Title_Cr);
        GuiTextureSizer(Title_Ss);
        GuiTextureSizer(Title_Dare);

        GuiTextureSizer(Btn_Lb);
        GuiTextureSizer(Btn_Sound);
        GuiTextureSizer(Btn_NoAds);
        GuiTextureSizer(Btn_Mg);
        GuiTextureSizer(Btn_Share);
        GuiTextureSizer(Btn_RateIt);
        GuiTextureSizer(Btn_Set);

        GuiTextureSizer(Btn_Pause);
        GuiTextureSizer(Panel_Score);
        GuiTextureSizer(Ttl_i);
        GuiTextureSizer(Ttl_Guide);
        GuiTextureSizer(Panel_i);
        GuiTextureSizer(Ttl_MakeEffort);
        GuiTextureSizer(Tti_Retry);
        GuiTextureSizer(Ttl_Panel_MakeEff);
        GuiTextureSizer(Ttl_Congo);
        GuiTextureSizer(Icon_Share);
        GuiTextureSizer(Panel_Share);
        GuiTextureSizer(Ttl_BestScore);
        GuiTextureSizer(Btn_Fb);
        GuiTextureSizer(Btn_Gplus);
        GuiTextureSizer(Btn_Inst);
        GuiTextureSizer(Btn_Twit);
        GuiTextureSizer(Btn_CloseShare);
        GuiTextureSizer(Btn_PlayPlay);
        // The flash overlay is sized to the whole screen rather than scaled from its texture like
        // the other elements.
        Bg_Black.pixelInset = new Rect(0, 0, Screen.width, Screen.height);

        GuiTextureSizer(Btn_Fb_Try);
        GuiTextureSizer(Btn_FbMsg_Try);
        GuiTextureSizer(Btn_Twit_Try);
        GuiTextureSizer(Btn_Watsap_Try);
        GuiTextureSizer(Panel_Settings);
        GuiTextureSizer(Btn_help);
        GuiTextureSizer(Btn_Close_Set);
        // Invoke schedules the call by name instead of running it inline in Start.
        Invoke("Ad_Menu_RunAction", 0f);
        // Starts the punch loop: ShareBtnEffectsRight and ShareBtnEffectsLeft each schedule the
        // other 15 s later, so it runs for as long as the object lives.
        ShareBtnEffectsRight();
        
    }

    /// <summary>
    /// On Android, passes the menu page constant to gameConfigs.mee.runActions; on other platforms
    /// it only logs.
    /// </summary>
    void Ad_Menu_RunAction()
    {

        if (Application.platform == RuntimePlatform.Android)
        {

            gameConfigs.mee.runActions(gameConfigs.MENU_page);
            print("Ad_Menu_RunAction is Called");

        }

        else
        {
            print("Ad_Menu_RunAction is Calling But You Dont Have Device!!!");
        }
       
   
        print("Calling Menu Run Action");

    }



	// Update is called once per frame
	void Update () {
        #region Mouse Down_______________________________________________
        // With Unity's default mouse simulation, a first touch on a device also counts as mouse
        // button 0, so this path serves taps as well.
        if (Input.GetMouseButtonDown(0))
        {
            // The ray is stored in a field because ButtonDown casts it for the 3D play
            // button. It has to be set before that call, or the cast would use the previous
            // click's ray.
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            ButtonDown(Input.mousePosition);
        }
        // Is_GameStarted is set by MenuVar 0.2 s after the help panel is released, so the tap that
        // closes help cannot also start play; the next press does. That press also runs ButtonDown
        // above in the same frame.
        if (Input.GetMouseButtonDown(0) && Is_GameStarted && Is_TempForHand)
        {
            Help_Hand.gameObject.SetActive(false);
            // Slides the in-game score text into view, at local y 0.95 over 0.3 s.
            iTween.MoveTo(ScoreInGame.gameObject, iTween.Hash("y", 0.95, "time", 0.3, "islocal", true, "delay", 0, "easetype", iTween.EaseType.linear));
            SoundsScript_Game.myScript.Sound_MenuBG.audio.Stop();
            SoundsScript_Game.myScript.Sound_PlayBG.audio.Play();
            Is_GameReady2Start = true;
            Is_TempForHand = false;
        }
        #endregion
        #region Mouse Up_________________________________________________
        if (Input.GetMouseButtonUp(0))
        {
            // Runs before the level-fail check below, so a retry handled here has already cleared
            // Is_LevelFail and Is_TempForLvlFail by the time that check runs in the same frame.
            ButtonUp(Input.mousePosition);
        }
        #endregion

        #region GameLevel Fail_________________________________________
        // Polled every frame rather than signalled; the failure is seen on the first Update after
        // PlayerCollision sets Is_LevelFail.
        if (PlayerCollision.myScript.Is_LevelFail && Is_TempForLvlFail)
        {
            // A new best score opens the share panel with the best-score texture; otherwise the
            // retry screen opens. Both paths set Is_RetryBtn and stop the player.
            if (PlayerControl.myScript.Is_NewBestSCore)
            {
                ShareBest();
            }
            else
            {
                TryAgainIn();
            }
            SoundsScript_Game.myScript.Sound_Crash.audio.Play();
            SoundsScript_Game.myScript.Sound_MenuBG.audio.Stop();
            SoundsScript_Game.myScript.Sound_PlayBG.audio.Stop();
            // The level-fail ad call runs 1.5 s after the crash, while the fail screen tweens in.
            Invoke("Ad_LevelFail_RunAction", 1.5f);
            Is_TempForLvlFail = false;
        }
        #endregion

	}
    /// <summary>
    /// Handles a press. Most 2D buttons only latch an Is_Btn_* flag here, and ButtonUp acts
    /// on release when the release lands on the same button. The exceptions act at once on press:
    /// more games, the share targets and the store link. The checks are independent ifs, so
    /// overlapping rects can each fire on one press.
    /// </summary>
    void ButtonDown(Vector2 position)
    {
        #region Settings_Btns_Control______________________________________
        // Buttons are never disabled: a button is out of reach only because a tween moved it off
        // screen, so one that is still sliding can be hit mid-move.
        if (Btn_Lb.GetScreenRect().Contains(position))
        {
            print("Btn_Lb Pressd");
            Is_Btn_Lb = true;
        }
        if (Btn_Mg.GetScreenRect().Contains(position))
        {
            print("Btn_Mg Pressd");
            // More games fires on press, not release; the flag set next only triggers the click
            // sound in ButtonUp.
            gameConfigs.moreGames();
            Is_Btn_Mg = true;
        }
        if (Btn_Sound.GetScreenRect().Contains(position))
        {
            print("Btn_Sound Pressd");
            Is_Btn_Sound = true;
        }
        if (Btn_NoAds.GetScreenRect().Contains(position))
        {
            print("Btn_NoAds Pressd");
            Is_Btn_NoAds = true;
        }
        if (Btn_Share.GetScreenRect().Contains(position))
        {
            print("Btn_Share Pressd");
            Is_Btn_Share = true;
        }
        if (Btn_RateIt.GetScreenRect().Contains(position))
        {
            print("Btn_RateIt Pressd");
            Is_Btn_RateIt = true;
        }

        #endregion

        #region Physics.Raycast___________________________________________
        // The cast runs on every press anywhere on screen, up to 10000 units, using the ray Update
        // stored just before this call.
        if (Physics.Raycast(ray, out hit, 10000))
        {
            // Is_RetryBtn blocks the 3D play button while the retry screen is up. In that state
            // Btn_PlayPlay restarts instead, through ButtonUp.
            if (hit.transform.tag == "Btn_Play" && !Is_RetryBtn)
            {
                print("PlayPressed");
                // GUI_InGame's In_GameFn is invoked by name with a 1 s delay, while the menu
                // tweens and the flash run in between.
                GUI_InGame.myScript.Invoke("In_GameFn", 1);
                InGame();
                GameBG.gameObject.SetActive(false);
                Menu_Out();
                PlayerControl.myScript.Score_T.text = "0";
                SoundsScript_Game.myScript.Sound_Button.audio.Play();
                Ad_InGame_RunAction();
            }

            // Runs whenever the ray hits any collider, not only the play button, and clears the
            // new-best state before the next run can set it.
            PlayerControl.myScript.Is_NewBestSCore = false;

        }
        #endregion

        #region InGame_Btns_Control________________________________________
        // Only latched here; the restart itself happens in ButtonUp and also needs Is_RetryBtn.
        if (Btn_PlayPlay.GetScreenRect().Contains(position))
        {
            Is_Btn_Play_Play = true;

        }
        #endregion

        #region Settings_Btns_Control______________________________________
        if (Btn_Set.GetScreenRect().Contains(position))
        {
            Is_Btn_Set = true;
        }
        if (Btn_Close_Set.GetScreenRect().Contains(position))
        {
            Is_Btn_Close_Set = true;
        }
        #endregion

        #region Share_Btns_Control______________________________________
        // Closing the share panel is deferred to ButtonUp, which picks the screen to return to
        // from Is_RetryBtn.
        if (Btn_CloseShare.GetScreenRect().Contains(position))
        {
            print("Btn_CloseShare Pressd");
            Is_Btn_CloseShare = true;
        }
        if (Btn_Fb.GetScreenRect().Contains(position))
        {
            print("Btn_Fb Pressd");
            // Every share target, in this row and the retry row below, fires on press, with no
            // flag and no release check.
            GameConfigs2015.shareNew();
        }
        if (Btn_Inst.GetScreenRect().Contains(position))
        {
            print("Btn_Watsup Pressd");
            gameConfigs.mee.shareWhatsapp("I am Playing this game http://share.example/dtc/wa/");
        }
        if (Btn_Gplus.GetScreenRect().Contains(position))
        {
            print("Btn_Fb Messenger Pressd");
            gameConfigs.mee.shareFBMessenger("I am Playing this game http://share.example/dtc/fm/");
        }
        if (Btn_Twit.GetScreenRect().Contains(position))
        {
            print("Btn_Twit Pressd");
            gameConfigs.mee.shareTwitter("I am Playing this game http://share.example/dtc/tw/");
        }
        // A second test of the same rect: the store page opens on press, and the flag latched
        // above only gets cleared in ButtonUp with no further action.
        if (Btn_RateIt.GetScreenRect().Contains(position))
        {
            Application.OpenURL("market://details?id=com.example.daretocross");
        }
        #endregion
        #region TryAgain___________________________________________________

        // The retry-screen share row sends the same messages as the share panel, through the same
        // calls.
        if (Btn_Fb_Try.GetScreenRect().Contains(position))
        {

            print("Btn_Fb_try Pressd");
            GameConfigs2015.shareNew();
        }
        if (Btn_Watsap_Try.GetScreenRect().Contains(position))
        {
            print("Btn_Watsup Pressd");
            gameConfigs.mee.shareWhatsapp("I am Playing this game http://share.example/dtc/wa/");
        }
        if (Btn_FbMsg_Try.GetScreenRect().Contains(position))
        {
            print("Btn_Fb Messenger Pressd");
            gameConfigs.mee.shareFBMessenger("I am Playing this game http://share.example/dtc/fm/");
        }
        if (Btn_Twit_Try.GetScreenRect().Contains(position))
        {
            print("Btn_Twit Pressd");
            gameConfigs.mee.shareTwitter("I am Playing this game http://share.example/dtc/tw/");
        }
        #endregion

    }

    /// <summary>
    /// Invoked 1.5 s after a failure; on Android it passes the level-fail page constant to
    /// runActions, elsewhere it only logs.
    /// </summary>
    void Ad_LevelFail_RunAction()
    {
        if (Application.platform == RuntimePlatform.Android)
        {

            gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
            print("Ad_Menu_RunAction is Called");

        }

        else
        {
            print("Ad_LevelFail_RunAction is Calling But You Dont Have Device!!!");
        }
        
        print("Calling Menu Run Action");

    }

    /// <summary>
    /// Called directly when play starts from the 3D button and on each retry; on Android it also
    /// calls hideGplusBar.
    /// </summary>
    void Ad_InGame_RunAction()
    {

        if (Application.platform == RuntimePlatform.Android)
        {

            gameConfigs.mee.runActions(gameConfigs.INGAME_page);
            gameConfigs.mee.hideGplusBar();
            print("Ad_Menu_RunAction is Called");

        }

        else
        {
            print("Ad_InGame_RunAction is Calling But You Dont Have Device!!!");
        }
        
        print("Calling Ad_InGame_RunAction");

    }

    /// <summary>
    /// Handles a release. Each button acts only if its press flag was set by ButtonDown, so a
    /// press on one button and a release on another does nothing. All menu flags are cleared
    /// afterward, whatever the outcome, so no press carries over to a later release.
    /// </summary>
    void ButtonUp(Vector2 position)
    {
       
        #region Settings_Btns_Control______________________________________
        // These menu buttons do nothing on release except play the click sound; any real action
        // already ran in ButtonDown.
        if (Btn_Lb.GetScreenRect().Contains(position) && Is_Btn_Lb)
        {
            print("Btn_Lb Pressd");
            Is_Btn_Lb = false;
            SoundsScript_Game.myScript.Sound_Button.audio.Play();
        }
        if (Btn_Mg.GetScreenRect().Contains(position) && Is_Btn_Mg)
        {
            print("Btn_Mg Pressd");
            Is_Btn_Mg = false;
            SoundsScript_Game.myScript.Sound_Button.audio.Play();
        }
        if (Btn_Sound.GetScreenRect().Contains(position) && Is_Btn_Sound)
        {
            print("Btn_Sound Pressd");
            Is_Btn_Sound = false;
            SoundsScript_Game.myScript.Sound_Button.audio.Play();
        }
        if (Btn_NoAds.GetScreenRect().Contains(position) && Is_Btn_NoAds)
        {
            print("Btn_NoAds Pressd");
            Is_Btn_NoAds = false;
            SoundsScript_Game.myScript.Sound_Button.audio.Play();
        }
        // Opening share from the menu hides GameBG and the menu at once, while the flash covers
        // the swap.
        if (Btn_Share.GetScreenRect().Contains(position) && Is_Btn_Share)
        {
            print("Btn_Share Pressd");
            iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.0, "time", 0.2, "delay", 0.3, "easetype", iTween.EaseType.linear));
            GameBG.gameObject.SetActive(false);
            Menu_Out();
            ShareIN();
            SoundsScript_Game.myScript.Sound_Button.audio.Play();
            Is_Btn_Share = false;
        }
        // The flag is cleared with the others below, not inside this branch.
        if (Btn_CloseShare.GetScreenRect().Contains(position) && Is_Btn_CloseShare)
        {
            print("Btn_CloseShare Pressd");
            // From the menu, closing share brings the menu back. After a failure, Is_RetryBtn is
            // true and it returns to the retry screen instead, which re-applies TryAgainIn's
            // freeze and layout.
            if (!Is_RetryBtn)
            {
                GameBG.gameObject.SetActive(true);
                MenuIn();
                ShareOut();
            }
            if (Is_RetryBtn)
            {
                ShareOut();
                TryAgainIn();
            }
            

        }
        if (Btn_RateIt.GetScreenRect().Contains(position) && Is_Btn_RateIt)
        {
            print("Btn_RateIt Pressd");
            Is_Btn_RateIt = false;
        }
        // Cleared unconditionally, so a press whose release landed elsewhere leaves no stale latch
        // behind for the next release.
        Is_Btn_Play = false;
        Is_Btn_Lb = false;
        Is_Btn_Mg = false;
        Is_Btn_Sound = false;
        Is_Btn_NoAds = false;
        Is_Btn_Share = false;
        Is_Btn_RateIt = false;

        Is_Btn_CloseShare = false;
        #endregion

        #region GameMenu_________________________________________________
                
        // Help reacts to a release alone, with no press latch, on either the title or the panel.
        if ((Ttl_i.GetScreenRect().Contains(position)) || (Panel_i.GetScreenRect().Contains(position)))
        {
            // Help_Out only fades these elements and leaves them in place, so their rects stay
            // hittable; the alpha test makes them inert once faded. Nothing here restores the
            // alpha, so help dismisses only once, and later runs start through TryAgainOut.
            if (Ttl_i.color.a >= 0.5f)
            {
                Help_Out();
                // MenuVar runs at 0.2 s and the hand appears at 0.3 s, so play may already start
                // before the hand shows.
                Invoke("MenuVar", 0.2f);
                Invoke("HelpHandOn", 0.3f);
                print("Print");
            }
           
        }
        // Restart needs three things at once: the release on Btn_PlayPlay, a press that began on
        // it, and the retry state. My_Distance, its frame count and the score text are reset
        // before play resumes.
        if (Btn_PlayPlay.GetScreenRect().Contains(position) && Is_Btn_Play_Play && Is_RetryBtn)
        {
            print("Retry Btn");
            GUI_InGame.myScript.Invoke("In_GameFn", 1);
            PlayerControl.myScript.My_Distance = 0;
            PlayerControl.myScript.My_Distance_temp = 0;
            TryAgainOut();
            PlayerControl.myScript.Score_T.text = "0";
            SoundsScript_Game.myScript.Sound_Button.audio.Play();
            Ad_InGame_RunAction();
            
        }
        // Cleared after the retry check, whatever the outcome, like the latches above.
        Is_Btn_Play_Play = false;
        // Opening settings also slides the menu away; the flash covers both.
        if (Btn_Set.GetScreenRect().Contains(position) && Is_Btn_Set)
        {
            iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.0, "time", 0.2, "delay", 0.3, "easetype", iTween.EaseType.linear));
            SettingsIn();
            Menu_Out();
        }
        Is_Btn_Set = false;
        // Closing settings brings back the full menu through MenuIn, which plays its own flash on
        // top of this one.
        if (Btn_Close_Set.GetScreenRect().Contains(position) && Is_Btn_Close_Set)
        {
            iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.0, "time", 0.2, "delay", 0.3, "easetype", iTween.EaseType.linear));
            SettingsOut();
            MenuIn();
        }
        Is_Btn_Close_Set = false;
        #endregion

    }
    

    /// <summary>
    /// Sizes an element to its texture scaled by screen/page, with the origin at the element's
    /// anchor. texture.width is an int but GUIPageWidth is a float, so the division is in floating
    /// point. On a 1080×1920 screen, a 160×128 texture becomes 1080×(160/800) = 216 wide and
    /// 1920×(128/1280) = 192 high. A null element or texture throws at this line.
    /// </summary>
    void GuiTextureSizer(GUITexture Element)
    {
        Element.pixelInset = new Rect(0, 0, Screen.width * (Element.texture.width / GUIPageWidth), Screen.height * (Element.texture.height / GUIPageHeight));
    }

    /// <summary>
    /// Sends the menu off screen: the title up to y 1.5, the buttons past x 1.5 or -0.5, and the 3D
    /// play button down to y -10, all after 0.2 s over 0.5 s. Positions beyond 0..1 lie outside the
    /// viewport, which is what puts the rect buttons out of reach.
    /// </summary>
    void Menu_Out()
    {
        // GameObject.Find only returns active objects, so the title must be active when this runs.
        iTween.MoveTo(GameObject.Find("Title").gameObject, iTween.Hash("y", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_NoAds.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Set.gameObject, iTween.Hash("x", -0.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Share.gameObject, iTween.Hash("x", -0.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_RateIt.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Play.gameObject, iTween.Hash("y", -10, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_RateIt.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_PlayPlay.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
    }
    /// <summary>
    /// Restores the menu layout; the 3D play button comes back at local (0.23, -0.94), scaled to
    /// 0.7. Btn_PlayPlay is not moved here.
    /// </summary>
    void MenuIn()
    {
        iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.0, "time", 0.2, "delay", 0.3, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Btn_Play.gameObject, iTween.Hash("x", 0.23, "y", -0.94, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 0.7, "y", 0.7, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x", 0.65, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_NoAds.gameObject, iTween.Hash("x", 0.42, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Share.gameObject, iTween.Hash("x", 0.08, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_RateIt.gameObject, iTween.Hash("x", 0.8, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Set.gameObject, iTween.Hash("x", 0.2, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(GameObject.Find("Title").gameObject, iTween.Hash("y", 0, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
    }

    /// <summary>
    /// Brings in the in-game HUD: pause button, score panel, help title and panel, and the guide.
    /// Delays are 0.1 s, shorter than the menu's 0.2 s.
    /// </summary>
    void InGame()
    {
        iTween.MoveTo(Btn_Pause.gameObject, iTween.Hash("x", 0.92, "time", 0.3, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Panel_Score.gameObject, iTween.Hash("x", 0.02, "time", 0.3, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Ttl_i.gameObject, iTween.Hash("x", 0.045, "time", 0.3, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Panel_i.gameObject, iTween.Hash("x", 0.125, "time", 0.3, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Ttl_Guide.gameObject, iTween.Hash("y", 0.67, "time", 0.3, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeOutCirc));
        iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.0, "time", 0.2, "delay", 0.3, "easetype", iTween.EaseType.linear));
        
        
    }
    /// <summary>
    /// Fades rather than moves, over 0.5 s; the alpha check in ButtonUp relies on it.
    /// </summary>
    void Help_Out()
    {
        iTween.FadeTo(Ttl_i.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Ttl_Guide.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_i.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
       
    }
    /// <summary>
    /// Marks the menu as left and play as allowed; it is only reached through the delayed Invokes
    /// in ButtonUp and TryAgainOut.
    /// </summary>
    void MenuVar()
    {
        Is_InMenu = false;
        Is_GameStarted = true;
    }
    /// <summary>
    /// Stops the run: the static PlayerControl.Is_Move freezes the player, the level object is
    /// switched off, and Is_RetryBtn routes the next restart through Btn_PlayPlay. It then lays out
    /// the retry screen, with the play, rate and more-games buttons moved into retry positions.
    /// </summary>
    void TryAgainIn()
    {
        Is_RetryBtn = true;
        Is_GameStarted = false;
        PlayerControl.Is_Move = false;
        MyLevelll.gameObject.SetActive(false);
        
        iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.0, "time", 0.2, "delay", 0.3, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Tti_Retry.gameObject, iTween.Hash("x", 0.045, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Ttl_MakeEffort.gameObject, iTween.Hash("x", 0.3, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Ttl_Panel_MakeEff.gameObject, iTween.Hash("x", 0.12, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(ScoreInGame.gameObject, iTween.Hash("y", 1.5, "time", 0.3, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Play.gameObject, iTween.Hash("x", 0.23, "y", -0.94, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 0.7, "y", 0.7, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_RateIt.gameObject, iTween.Hash("x", 0.08, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x", 0.8, "y", 0.87, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Fb_Try.gameObject, iTween.Hash("y", 0.075, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Twit_Try.gameObject, iTween.Hash("y", 0.075, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Watsap_Try.gameObject, iTween.Hash("y", 0.075, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_FbMsg_Try.gameObject, iTween.Hash("y", 0.075, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Score.gameObject, iTween.Hash("x", 0.56, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(BestScore.gameObject, iTween.Hash("x", 0.56, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        // The restart button slides in with no delay, ahead of the rest of the screen.
        iTween.MoveTo(Btn_PlayPlay.gameObject, iTween.Hash("x", 0.38, "time", 0.5, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutCirc));
        
    }
    /// <summary>
    /// Ends the retry screen and re-arms a run. It clears the level-fail flags on both sides,
    /// switches respawn and restart flags on in the other scripts, and schedules MenuVar and the
    /// help hand, so the next press starts play just as the first run did.
    /// </summary>
    void TryAgainOut()
    {
        iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Bg_Black.gameObject, iTween.Hash("alpha", 0.0, "time", 0.2, "delay", 0.3, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Tti_Retry.gameObject, iTween.Hash("x", -1, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Ttl_MakeEffort.gameObject, iTween.Hash("x", -1, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Ttl_Panel_MakeEff.gameObject, iTween.Hash("x", -1, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Play.gameObject, iTween.Hash("y", -10, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_NoAds.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Lb.gameObject, iTween.Hash("x", -0.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Share.gameObject, iTween.Hash("x", -0.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_RateIt.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Score.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(BestScore.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        // Time 0 moves the restart button off screen at once, so it cannot be hit again while the
        // rest of the screen slides out.
        iTween.MoveTo(Btn_PlayPlay.gameObject, iTween.Hash("x", 1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Fb_Try.gameObject, iTween.Hash("y", -0.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Twit_Try.gameObject, iTween.Hash("y", -0.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Watsap_Try.gameObject, iTween.Hash("y", -0.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_FbMsg_Try.gameObject, iTween.Hash("y", -0.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        Invoke("HelpHandOn", 0.3f);
        // Cleared together with Is_TempForLvlFail, two lines below; re-arming only the guard would
        // make Update show the fail screen again on the same check.
        PlayerCollision.myScript.Is_LevelFail = false;
        Is_TempForLvlFail = true;
        Is_TempForHand = true;
        Invoke("MenuVar", 0.1f);
        PlayerCollision.myScript.Is_Temp1 = true;
        BackgroundSpawner.myScript.Is_Temp = true;
        BackgroundSpawner.myScript.Is_Temp_Lvl = true;
        PlayerCollision.myScript.Is_Destroy = false;
        // GameObject.Find needs "Dot" to be active; only its SpriteRenderer is switched back on.
        GameObject.Find("Dot").gameObject.GetComponent<SpriteRenderer>().enabled = true;
        RandomObjects.myScript.Is_GameRestarted = true;
    }
    /// <summary>
    /// Sets the menu share texture first, so a panel last opened by ShareBest does not keep the
    /// best-score image. It also pushes the score and retry titles off screen.
    /// </summary>
    void ShareIN()
    {
        Panel_Share.texture = ShareTexture;
        iTween.MoveTo(Btn_Fb.gameObject, iTween.Hash("x", 0.16, "y", 0.53, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Gplus.gameObject, iTween.Hash("x", 0.71, "y", 0.53, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Twit.gameObject, iTween.Hash("x", 0.32, "y", 0.40, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Inst.gameObject, iTween.Hash("x", 0.54, "y", 0.40, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Panel_Share.gameObject, iTween.Hash("y", 0.3, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Icon_Share.gameObject, iTween.Hash("x", 0.048, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_CloseShare.gameObject, iTween.Hash("y", 0.71, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));

        iTween.MoveTo(Score.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(BestScore.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));

        iTween.MoveTo(Tti_Retry.gameObject, iTween.Hash("x", -1, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Ttl_MakeEffort.gameObject, iTween.Hash("x", -1, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Ttl_Panel_MakeEff.gameObject, iTween.Hash("x", -1, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
    }
    /// <summary>
    /// Clears every element that either share path can show, including the best-score title and
    /// text only ShareBest brings in.
    /// </summary>
    void ShareOut()
    {
        iTween.MoveTo(Btn_Fb.gameObject, iTween.Hash("x", 0.16, "y", -0.5, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Gplus.gameObject, iTween.Hash("x", 0.71, "y", -0.5, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Twit.gameObject, iTween.Hash("x", 0.32, "y", -0.5, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Inst.gameObject, iTween.Hash("x", 0.54, "y", -0.5, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Panel_Share.gameObject, iTween.Hash("y", 1.5, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Icon_Share.gameObject, iTween.Hash("x", -0.5, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_CloseShare.gameObject, iTween.Hash("y", 1.5, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));

        iTween.MoveTo(Ttl_Congo.gameObject, iTween.Hash("y", 1.5, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Ttl_BestScore.gameObject, iTween.Hash("y", 1.5, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(BestScoreShare.gameObject, iTween.Hash("y", 1.5, "time", 0.3, "islocal", true, "delay", 0.0, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Score.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(BestScore.gameObject, iTween.Hash("x", 1.5, "time", 0.5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));

        iTween.MoveTo(Tti_Retry.gameObject, iTween.Hash("x", -1, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Ttl_MakeEffort.gameObject, iTween.Hash("x", -1, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Ttl_Panel_MakeEff.gameObject, iTween.Hash("x", -1, "time", 0.3, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
    }

    /// <summary>
    /// Same freeze as TryAgainIn, but it shows the share panel with the best-score texture instead
    /// of the retry screen. Btn_PlayPlay stays out, so a restart first needs closing the panel,
    /// which leads to TryAgainIn through Is_RetryBtn.
    /// </summary>
    void ShareBest()
    {
        Is_RetryBtn = true;
        Is_GameStarted = false;
        PlayerControl.Is_Move = false;
        MyLevelll.gameObject.SetActive(false);
        Panel_Share.texture = BestShareTexture;
        iTween.MoveTo(ScoreInGame.gameObject, iTween.Hash("y", 1.5, "time", 0.3, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(BestScoreShare.gameObject, iTween.Hash("y", 0.5, "time", 0.3, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeOutCirc));

        // Only y is tweened here, so each share button keeps whatever x it last had.
        iTween.MoveTo(Btn_Fb.gameObject, iTween.Hash("y", 0.35, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Gplus.gameObject, iTween.Hash("y", 0.35, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Twit.gameObject, iTween.Hash("y", 0.35, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Inst.gameObject, iTween.Hash("y", 0.35, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Panel_Share.gameObject, iTween.Hash("y", 0.3, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Icon_Share.gameObject, iTween.Hash("x", 0.048, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_CloseShare.gameObject, iTween.Hash("y", 0.71, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
    }

    void HelpHandOn()
    {
        Help_Hand.gameObject.SetActive(true);
    }

    /// <summary>
    /// Punches three retry-row buttons after 3, 5 and 7 s, 0.1 on x and 0.05 on y over 1 s. The
    /// punches run whether or not the row is on screen.
    /// </summary>
    void ShareBtnEffectsRight()
    {
        iTween.PunchScale(Btn_Twit_Try.gameObject, iTween.Hash("x", 0.1, "y", 0.05, "time", 1, "islocal", true, "delay", 3, "easetype", iTween.EaseType.linear));
        iTween.PunchScale(Btn_Watsap_Try.gameObject, iTween.Hash("x", 0.1, "y", 0.05, "time", 1, "islocal", true, "delay", 5, "easetype", iTween.EaseType.linear));
        iTween.PunchScale(Btn_FbMsg_Try.gameObject, iTween.Hash("x", 0.1, "y", 0.05, "time", 1, "islocal", true, "delay", 7, "easetype", iTween.EaseType.linear));
        Invoke("ShareBtnEffectsLeft", 15);
    }
    /// <summary>
    /// The same punch on the other side of the row, with the delays in reverse order, 7, 5 and 3 s,
    /// before handing back to ShareBtnEffectsRight.
    /// </summary>
    void ShareBtnEffectsLeft()
    {
        iTween.PunchScale(Btn_Fb_Try.gameObject, iTween.Hash("x", 0.1, "y", 0.05, "time", 1, "islocal", true, "delay", 7, "easetype", iTween.EaseType.linear));
        iTween.PunchScale(Btn_Twit_Try.gameObject, iTween.Hash("x", 0.1, "y", 0.05, "time", 1, "islocal", true, "delay", 5, "easetype", iTween.EaseType.linear));
        iTween.PunchScale(Btn_Watsap_Try.gameObject, iTween.Hash("x", 0.1, "y", 0.05, "time", 1, "islocal", true, "delay", 3, "easetype", iTween.EaseType.linear));
        Invoke("ShareBtnEffectsRight", 15);
    }

    /// <summary>
    /// Slides in the settings panel, the sound button and the close button after 0.2 s over 0.4 s.
    /// </summary>
    void SettingsIn()
    {
        iTween.MoveTo(Panel_Settings.gameObject, iTween.Hash("y", 0.3, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Sound.gameObject, iTween.Hash("x", 0.45, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Close_Set.gameObject, iTween.Hash("y", 0.71, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));

    }
    /// <summary>
    /// Sends the panel down and the sound button left; the close button leaves without delay, so it
    /// is out of reach right away.
    /// </summary>
    void SettingsOut()
    {
        iTween.MoveTo(Panel_Settings.gameObject, iTween.Hash("y", -1.5, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Sound.gameObject, iTween.Hash("x", -0.5, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Btn_Close_Set.gameObject, iTween.Hash("y", 1.5, "time", 0.4, "islocal", true, "delay", 0.0, "easetype", iTween.EaseType.easeOutCirc));

    }
    
}
