/*
 * Draws the in-game HUD, the pause and death-screen overlays, and handles Facebook and Twitter
 * sharing. Awake starts Facebook initialization, publishes this component as Instance, hooks
 * DrawPauseMenu into the paused menu's MenuScreen GUI event and deactivates all three menu roots.
 * SetUiType then swaps which root is active and records CurrentType, which OnGUI reads to decide
 * whether to draw the HUD icons. Each frame, Update refreshes the nested ProgressBar from the
 * player's PowerUp component or from its alcohol level. The Facebook share path runs from a
 * death-screen button, through login or a screenshot coroutine, to a Graph API photo upload whose
 * JSON reply is parsed in Callback.
 */
using UnityEngine;
using System.Collections;
using System;

public class UIController : MonoBehaviour
{
  /// <summary>
  /// Serializable so its fields can be set in the Inspector on the owning component. The bar is a
  /// background GUITexture with a foreground GUITexture on top whose width tracks a 0..1 fraction.
  /// </summary>
  [Serializable]
  public class ProgressBar
  {
    /// <summary>
    /// Centre of the bar; the foreground is placed relative to this point each time Progress is
    /// set.
    /// </summary>
    public Vector3 position;
    /// <summary>
    /// Full bar width in the GUITexture's transform units; used as the background's x scale and as
    /// the foreground's width at progress 1.
    /// </summary>
    public float width;
    public GUITexture background;
    public GUITexture foreground;
    /// <summary>
    /// Not clamped, so values below 0 or above 1 give a negative or over-long foreground scale.
    /// </summary>
    private float progress;

    /// <summary>
    /// Setting Progress re-lays out both textures at once, so width and position changes take
    /// effect only on the next assignment.
    /// </summary>
    public float Progress { get { return progress; } set
      {
        progress = value;
        // Only x scale changes; y and z scale keep whatever the textures already had.
        background.transform.localScale = new Vector3(width, background.transform.localScale.y, background.transform.localScale.z);
        // z is position.z + 1; for GUITexture a higher z draws on top, keeping the foreground over
        // elements at position.z.
        foreground.transform.localPosition = new Vector3(position.x, position.y, position.z + 1);
        // Shifts the foreground centre left so its left edge stays at position.x - width/2.
        // Example with width 0.4 and progress 0.25: the offset is 0.05 - 0.2 = -0.15, so it spans
        // from x - 0.2 to x - 0.1.
        foreground.transform.localPosition = new Vector3(position.x + (width * progress / 2 - width / 2), position.y, position.z + 1);
        // Foreground width grows linearly with progress: 0 gives a zero-width bar, 1 gives the
        // full width.
        foreground.transform.localScale = new Vector3(width * progress, foreground.transform.localScale.y, foreground.transform.localScale.z);
        }
    }

    /// <summary>
    /// Toggles only the enabled flags; scale and position stay as the last Progress assignment left
    /// them.
    /// </summary>
    public void Show()
    {
      background.enabled = true;
      foreground.enabled = true;
    }

    public void Hide()
    {
      background.enabled = false;
      foreground.enabled = false;
    }
  }

  /// <summary>
  /// The HUD skin. DrawInGameMenu selects it, and DrawDeathScreenMenu switches back to it before
  /// drawing the social buttons.
  /// </summary>
  public GUISkin inGameSkin;
  /// <summary>
  /// The skin for the pause and death-screen menus. Its font is also reused for the left-hand stat
  /// labels.
  /// </summary>
  public GUISkin menuSkin;

  public Texture2D cameraButton;
  public Rect cameraButtonRect;
  
  public Texture2D pauseButton;
  public Rect pauseButtonRect;


  public Texture2D goldenStaffIcon;
  public Texture2D wormholeIcon;
  public Texture2D wineBoosterIcon;
  public Texture2D tigerClawIcon;
  public Texture2D bottleIcon;
  /// <summary>
  /// Screen area for whichever power-up icon is active in non-survival mode, passed through
  /// Tools.ScaledRect before drawing.
  /// </summary>
  public Rect powerUpIconRect;
  /// <summary>
  /// Screen area for the bottle icon drawn in survival mode.
  /// </summary>
  public Rect bottleIconRect;

  /// <summary>
  /// Fed every frame by UpdateAlcoholBar. Start sets it to 0 so the textures are laid out before
  /// the first Update.
  /// </summary>
  public ProgressBar alcoholBar;

  /// <summary>
  /// Root objects for each UIType; GetMenu maps a type to one of these and SetMenuVisibility
  /// activates or deactivates it recursively.
  /// </summary>
  public Transform inGameMenu;
  public Transform pausedMenu;
  public Transform deathScreenMenu;

  /// <summary>
  /// Assigned in Awake, so it refers to whichever UIController ran Awake last.
  /// </summary>
  public static UIController Instance;
  /// <summary>
  /// InGame is the default value (0), so CurrentType starts as InGame. None has no menu root, so
  /// switching to it only hides the current menu.
  /// </summary>
  public enum UIType
  {
    InGame,
    Pause,
    DeathScreen,
    None = 10
  }

  private static bool isInitialized = false;

  /// <summary>
  /// Until the first SetUiType call it holds default(UIType), which is InGame, so OnGUI draws the
  /// HUD from the first frame.
  /// </summary>
  public UIType CurrentType { get; private set; }
	/// <summary>
	/// Layout values in unscaled units; they go through Tools.ScaleRect or Tools.ScaledRect before
	/// drawing. The paddings are added to y between consecutive rows.
	/// </summary>
	public Rect pauseMenuRightTextRect;
	public Rect pauseMenuLeftTextRect;
	public float pauseMenuTextPadding;
	public Rect deathScreenTextRect;
	public Font deathScreenTextFont;
	public Font Rightfont;
	public Rect deathScreenScoreRect;
	public Font deathScreenScoreFont;
	public Rect deathScreenRightTextRect;
	public Rect deathScreenLeftTextRect;
	public float deathScreenTextPadding;
	public float buttonsPaddingY;
	public Vector2 buttonsSize;
	public Vector2 pauseButtonsPos;
	public Rect deathScreenTwitterRect;
	public Rect deathScreenFacebookRect;
	public Texture2D deathScreenTwitterButton;
	public Texture2D deathScreenFacebookButton;

  /// <summary>
  /// Returns null for None or any other value without a case, which callers treat as nothing to
  /// show or hide.
  /// </summary>
  private Transform GetMenu(UIType type)
  {
    switch (type)
    {
    case UIType.InGame: return inGameMenu;
    case UIType.Pause: return pausedMenu;
    case UIType.DeathScreen: return deathScreenMenu;
    }

    return null;
  }

  /// <summary>
  /// The null check lets None pass through SetUiType without touching any object.
  /// </summary>
  private void SetMenuVisibility(UIType type, bool visible)
  {
    var menu = GetMenu(type);
    if (menu != null)
      menu.gameObject.SetActiveRecursively(visible);
  }

  private void HideMenu(UIType type)
  {
    SetMenuVisibility(type, false);
  }

  private void ShowMenu(UIType type)
  {
    SetMenuVisibility(type, true);
  }

  /// <summary>
  /// Hides before showing, so calling with the type already current leaves that menu visible rather
  /// than hidden. CurrentType is updated last so HideMenu acts on the previous type.
  /// </summary>
  public void SetUiType(UIType type)
  {
    HideMenu(CurrentType);
    ShowMenu(type);
    CurrentType = type;
  }

  /// <summary>
  /// Runs before any Start, so the menus are already hidden and Instance is set by the time other
  /// components start.
  /// </summary>
  void Awake()
  {

    CallFBInit();
   
    Instance = this;
    // pausedMenu must carry a MenuScreen component, or GetComponent returns null and this line
    // throws. The pause menu is drawn only through this event, not from OnGUI.
    pausedMenu.GetComponent<MenuScreen>().OnNonScrollViewGUI += DrawPauseMenu;


    // All three roots are deactivated regardless of CurrentType; the first SetUiType call then
    // shows one of them.
    HideMenu(UIType.InGame);
    HideMenu(UIType.Pause);
    HideMenu(UIType.DeathScreen);
  }

  void Start()
  {
    alcoholBar.Progress = 0f;
  }

	string lastResponse = string.Empty;
	
	public string PayProduct = string.Empty;

  void OnEnable()
  {
  }

  void OnDisable()
  {
  }
  
  void Update()
  {
    UpdateAlcoholBar();
  }

  /// <summary>
  /// In non-survival mode the bar shows only while the player has a PowerUp component. It drains as
  /// the power-up runs: a PowerUp.Progress of 0.3 gives a bar value of 0.7.
  /// </summary>
  void UpdateAlcoholBar()
  {

    if (!GameController.IsSurvival)
    {
      var powerUp = PersonController.Instance.GetComponent<PowerUp>();
      if (powerUp != null)
      {
        alcoholBar.Show();
        alcoholBar.Progress = 1f - powerUp.Progress;
      }
      else
      {
        alcoholBar.Hide();
      }
    }
    else
    { 
      // Alcohol is scaled as a percentage: 45 gives 0.45. Survival mode never calls Show or Hide,
      // so visibility stays as last set.
      alcoholBar.Progress = PersonController.Instance.Alcohol / 100f;
    }
  }

  /// <summary>
  /// Only InGame draws from here. The pause overlay comes through the MenuScreen event, and the
  /// empty branches draw nothing for Pause or DeathScreen.
  /// </summary>
  void OnGUI()
  {
    if (CurrentType == UIType.InGame)
    {
      DrawInGameMenu();
    }
    else if (CurrentType == UIType.Pause)
    {
    }
    else if (CurrentType == UIType.DeathScreen)
    {
    }
  }

  /// <summary>
  /// Stacks two buttons starting 15 units below pauseButtonsPos, then draws a title, the score and
  /// three stat rows. The skin is left as inGameSkin at the end.
  /// </summary>
  void DrawDeathScreenMenu()
  {
    GUI.skin = menuSkin;

    float y = 15;

    GUI.backgroundColor = Color.white;
    // buttons
    if (AudioController.ButtonSound(Tools.ScaledRect(pauseButtonsPos.x, pauseButtonsPos.y+y, buttonsSize.x, buttonsSize.y), ("Play again")))
    {
        // Play again passes 1 to Reset; Main Menu below passes 0.
        GameController.Instance.Reset(1);
    }

    y += buttonsPaddingY;
    GUI.backgroundColor = Color.white;
    if (AudioController.ButtonSound(Tools.ScaledRect(pauseButtonsPos.x, pauseButtonsPos.y+y, buttonsSize.x, buttonsSize.y), ("Main Menu")))
    {
        GameController.Instance.Reset(0);
    }




    // title
    GUIStyle titleStyle = new GUIStyle();
    titleStyle.font = deathScreenTextFont;
    titleStyle.alignment = TextAnchor.MiddleCenter;
    titleStyle.normal.textColor = Color.green;

    GUI.Label(Tools.ScaleRect(deathScreenTextRect), ("You can do much better!"), titleStyle);



    // score
    GUIStyle scoreStyle = new GUIStyle();
    scoreStyle.font = deathScreenScoreFont;
    scoreStyle.alignment = TextAnchor.MiddleCenter;
    scoreStyle.normal.textColor = Color.green;

    // N0 formats the score with group separators and no decimals, e.g. 1234567 becomes "1,234,567"
    // under an English culture.
    GUI.Label(Tools.ScaleRect(deathScreenScoreRect), String.Format("{0:N0}", StatsController.Instance.Score), scoreStyle);


    // stats
    GUIStyle leftTextStyle = new GUIStyle();
    leftTextStyle.font = menuSkin.font;
    leftTextStyle.alignment = TextAnchor.MiddleRight;
    leftTextStyle.normal.textColor = Color.white;

    GUIStyle rightTextStyle = new GUIStyle();
    rightTextStyle.font = Rightfont;
    rightTextStyle.alignment = TextAnchor.MiddleLeft;
    rightTextStyle.normal.textColor = new Color(0,1,1);

    // The stat rows restart at offset 0 from their own rects, each row deathScreenTextPadding
    // below the last. Labels are right-aligned and values left-aligned, so the pair meets at the
    // rect edges.
    y = 0;

    GUI.Label(Tools.ScaledRect(deathScreenLeftTextRect.x, deathScreenLeftTextRect.y + y, deathScreenLeftTextRect.width, deathScreenLeftTextRect.height), String.Format("{0}", ("Distance:")), leftTextStyle);
    GUI.Label(Tools.ScaledRect(deathScreenRightTextRect.x, deathScreenRightTextRect.y + y, deathScreenRightTextRect.width, deathScreenRightTextRect.height), String.Format("{0} m", StatsController.Instance.Distance), rightTextStyle);
    y += deathScreenTextPadding;

    GUI.Label(Tools.ScaledRect(deathScreenLeftTextRect.x, deathScreenLeftTextRect.y + y, deathScreenLeftTextRect.width, deathScreenLeftTextRect.height), String.Format("{0}", ("Gems:")), leftTextStyle);
    GUI.Label(Tools.ScaledRect(deathScreenRightTextRect.x, deathScreenRightTextRect.y + y, deathScreenRightTextRect.width, deathScreenRightTextRect.height), String.Format("{0}", StatsController.Instance.BottlesCount), rightTextStyle);
    y += deathScreenTextPadding;

    GUI.Label(Tools.ScaledRect(deathScreenLeftTextRect.x, deathScreenLeftTextRect.y + y, deathScreenLeftTextRect.width, deathScreenLeftTextRect.height), String.Format("{0}", ("Multiplier:")), leftTextStyle);
    GUI.Label(Tools.ScaledRect(deathScreenRightTextRect.x, deathScreenRightTextRect.y + y, deathScreenRightTextRect.width, deathScreenRightTextRect.height), String.Format("{0} x", StatsController.Instance.Multiplier), rightTextStyle);


    GUI.skin = inGameSkin;

    DrawSocialButtons();

  }
  
  /// <summary>
  /// Twitter composes a tweet only when the plugin reports it is available. Facebook either shares
  /// at once or first starts a login.
  /// </summary>
  void DrawSocialButtons()
  {
	  if (AudioController.ButtonSound
	      (Tools.ScaleRect(deathScreenTwitterRect), deathScreenTwitterButton))
	  {
		  if (TwitterPlugin.isAvailable)
			  TwitterPlugin.ComposeTweet("I just made "+StatsController.Instance.Score+"in gangnam fly!Download Today");
	  }

	  if (AudioController.ButtonSound
          (Tools.ScaleRect(deathScreenFacebookRect), deathScreenFacebookButton))
      {
          // When not logged in, the tap only starts login; the user must tap again after
          // LoginCallback succeeds to trigger the screenshot upload.
          if (FB.IsLoggedIn) StartCoroutine(TakeScreenshot()); 
          else CallFBLogin();
	  }

  }

  /// <summary>
  /// handleTap gates the actions, not the drawing. Buttons are always drawn because ButtonSound is
  /// evaluated before the &amp;&amp; check, but clicks act only when handleTap is true.
  /// </summary>
  void DrawPauseMenu(bool handleTap)
  {
    GUI.skin = menuSkin;

    GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
    // The pressed-state text colour depends on handleTap, so a pass that ignores taps shows no
    // pressed tint.
    buttonStyle.active.textColor = !handleTap ? Color.white : new Color(0.2f, 0, 0);



    float y = 0;

    if (AudioController.ButtonSound(Tools.ScaledRect(pauseButtonsPos.x, pauseButtonsPos.y+y, buttonsSize.x, buttonsSize.y), ("Resume"), buttonStyle) && handleTap)
    {
        GameController.Resume();
    }

    y += buttonsPaddingY;

    if (AudioController.ButtonSound(Tools.ScaledRect(pauseButtonsPos.x, pauseButtonsPos.y+y, buttonsSize.x, buttonsSize.y), ("New Game"), buttonStyle) && handleTap)
    {
      // Resetting waits for the Yes answer in the YesNo dialog; the lambda runs Reset(1), matching
      // Play again on the death screen.
      pausedMenu.GetComponent<MenuScreen>().ShowDialog("Wise Decision?", "Are you sure you want to start a new game?\nYour progress would be lost.",
                                                         MenuScreen.DialogInfo.DialogButtonsType.YesNo, () => GameController.Instance.Reset(1));
    }

    y += buttonsPaddingY;
    
    if (AudioController.ButtonSound(Tools.ScaledRect(pauseButtonsPos.x, pauseButtonsPos.y+y, buttonsSize.x, buttonsSize.y), ("Main Menu"), buttonStyle) && handleTap)
    {
      pausedMenu.GetComponent<MenuScreen>().ShowDialog("Wise Decision?", "Are you sure you want to return to menu?\nYour progress would be lost.",
                                                         MenuScreen.DialogInfo.DialogButtonsType.YesNo, () => GameController.Instance.Reset(0));
    }


    GUIStyle leftTextStyle = new GUIStyle()
    {
      font = menuSkin.font,
      alignment = TextAnchor.MiddleRight,
      normal = { textColor = new Color(1, 1, 1) },
    };

    GUIStyle rightTextStyle = new GUIStyle()
    {
		font = Resources.Load("Mido-score") as Font,
      alignment = TextAnchor.MiddleLeft,
      normal = { textColor = new Color(0, 1, 1) },
    };

    // The four stat rows start again at offset 0 from the left and right text rects, each
    // pauseMenuTextPadding lower than the previous one.
    y = 0;

    GUI.Label(Tools.ScaledRect(pauseMenuLeftTextRect.x, pauseMenuLeftTextRect.y + y, pauseMenuLeftTextRect.width, pauseMenuLeftTextRect.height), String.Format("{0}", ("Score:")), leftTextStyle);
    GUI.Label(Tools.ScaledRect(pauseMenuRightTextRect.x, pauseMenuRightTextRect.y + y, pauseMenuRightTextRect.width, pauseMenuRightTextRect.height), String.Format("{0:N0}", StatsController.Instance.Score), rightTextStyle);
    y += pauseMenuTextPadding;

    GUI.Label(Tools.ScaledRect(pauseMenuLeftTextRect.x, pauseMenuLeftTextRect.y + y, pauseMenuLeftTextRect.width, pauseMenuLeftTextRect.height), String.Format("{0}", ("Distance:")), leftTextStyle);
    GUI.Label(Tools.ScaledRect(pauseMenuRightTextRect.x, pauseMenuRightTextRect.y + y, pauseMenuRightTextRect.width, pauseMenuRightTextRect.height), String.Format("{0} m", StatsController.Instance.Distance), rightTextStyle);
    y += pauseMenuTextPadding;

    GUI.Label(Tools.ScaledRect(pauseMenuLeftTextRect.x, pauseMenuLeftTextRect.y + y, pauseMenuLeftTextRect.width, pauseMenuLeftTextRect.height), String.Format("{0}", ("Gems:")), leftTextStyle);
    GUI.Label(Tools.ScaledRect(pauseMenuRightTextRect.x, pauseMenuRightTextRect.y + y, pauseMenuRightTextRect.width, pauseMenuRightTextRect.height), String.Format("{0}", StatsController.Instance.BottlesCount), rightTextStyle);
    y += pauseMenuTextPadding;

    GUI.Label(Tools.ScaledRect(pauseMenuLeftTextRect.x, pauseMenuLeftTextRect.y + y, pauseMenuLeftTextRect.width, pauseMenuLeftTextRect.height), String.Format("{0}", ("Multiplier:")), leftTextStyle);
    GUI.Label(Tools.ScaledRect(pauseMenuRightTextRect.x, pauseMenuRightTextRect.y + y, pauseMenuRightTextRect.width, pauseMenuRightTextRect.height), String.Format("{0} x", StatsController.Instance.Multiplier), rightTextStyle);
    
  }

  /// <summary>
  /// Flips between the FirstPerson and ThirdPerson views.
  /// </summary>
  public void handle_toggle_Camera(){
    // Any value other than FirstPerson becomes FirstPerson, so a second call returns to the
    // starting view only when that view was FirstPerson or ThirdPerson.
    PersonController.PersonView = (PersonController.PersonView == PersonController.ViewType.FirstPerson) ? PersonController.ViewType.ThirdPerson : PersonController.ViewType.FirstPerson;
  }

  /// <summary>
  /// Draws one icon as a button. Its ButtonSound result is ignored, so tapping it triggers nothing
  /// here. A power-up type outside the four listed draws no icon.
  /// </summary>
  void DrawInGameMenu()
  {
    GUI.skin = inGameSkin;
      

    if (!GameController.IsSurvival)
    {
      var powerUp = PersonController.Instance.GetComponent<PowerUp>();
      if (powerUp != null)
      {
        switch (powerUp.powerUpType)
        {
        case PowerUp.PowerUpType.GoldenStaff: 
          AudioController.ButtonSound(Tools.ScaledRect(powerUpIconRect.x, powerUpIconRect.y, powerUpIconRect.width, powerUpIconRect.height),  goldenStaffIcon);
          break;
        case PowerUp.PowerUpType.WormHole:  
          AudioController.ButtonSound(Tools.ScaledRect(powerUpIconRect.x, powerUpIconRect.y, powerUpIconRect.width, powerUpIconRect.height),  wormholeIcon);
          break;
        case PowerUp.PowerUpType.WineBooster: 
          AudioController.ButtonSound(Tools.ScaledRect(powerUpIconRect.x, powerUpIconRect.y, powerUpIconRect.width, powerUpIconRect.height),  wineBoosterIcon);
          break;
        case PowerUp.PowerUpType.TigerClaw: 
          AudioController.ButtonSound(Tools.ScaledRect(powerUpIconRect.x, powerUpIconRect.y, powerUpIconRect.width, powerUpIconRect.height),  tigerClawIcon);
          break;
        default: break;
        }
      }
    }
    else
    {    
      AudioController.ButtonSound(Tools.ScaledRect(bottleIconRect.x, bottleIconRect.y, bottleIconRect.width, bottleIconRect.height),  bottleIcon);
    }

  }


  void FacebookShareOnClicked()
  {
  }
  void TwitterShareOnClicked()
  {
  }

	/// <summary>
	/// Forwards to FacebookShowPostMessageDialog, whose body is empty here.
	/// </summary>
	static void OnFacebookLogin (){
		FacebookShowPostMessageDialog ();
	}
	public static void FacebookShowPostMessageDialog (){
	}
	void OnFacebookMessageSent (){
	}
	
	static void OnTwitterLogin(){
		TwitterComposeTweet();
	}
	
	public static void TwitterComposeTweet(){
	}
    private void CallFBInit(){
        // OnInitComplete runs when the SDK finishes and sets isInit. OnHideUnity receives the
        // SDK's game-shown flag changes. The third argument is passed as null.
        FB.Init(OnInitComplete, OnHideUnity,null);
	}
	private void OnInitComplete(){
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		isInit=true;
	}
	private void OnHideUnity(bool isGameShown){
        Debug.Log("Is game showing? " + isGameShown);
    }
    private void CallFBLogin()
    {
        // publish_actions is the permission the later POST to me/photos relies on; email is
        // requested with it.
        FB.Login("email,publish_actions", LoginCallback);
    }
    /// <summary>
    /// A cancelled or failed-without-error login leaves lastResponse unchanged; only an error or a
    /// confirmed login writes it.
    /// </summary>
    void LoginCallback(FBResult result)
    {
        if (result.Error != null)
            lastResponse = "Error Response:\n" + result.Error;
        else if (!FB.IsLoggedIn)
        {
        }
        else
        {
            lastResponse = "Login was successful!";
        }
    }
    private void CallFBLogout()
    {
        FB.Logout();
    }
    private bool isInit;
	
	
    /// <summary>
    /// Captures the screen and uploads it as a photo to the logged-in user's Facebook album.
    /// Callback handles the response.
    /// </summary>
    System.Collections.IEnumerator TakeScreenshot()
    {
        // Waiting for the end of the frame makes ReadPixels capture the fully rendered frame,
        // including this frame's GUI.
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;
        // RGB24 has no alpha channel, so the PNG is opaque. A new full-screen texture is allocated
        // on every share and destroyed once it is encoded.
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        // Read screen contents into the texture
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        // Apply uploads the read pixels; EncodeToPNG then encodes the texture's pixel data.
        tex.Apply();
        byte[] screenshot = tex.EncodeToPNG();
        Destroy(tex);

        var wwwForm = new WWWForm();
        // Graph API photo uploads take the image as multipart binary data; the file name is only a
        // label in the form.
        wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
        wwwForm.AddField("I just made Score in Gangnam Fly ", "herp derp.  I did a thing!  Did I do this right?" + StatsController.Instance.Score );
        
        // Runs asynchronously; the coroutine ends here and Callback receives the result.
        FB.API("me/photos", Facebook.HttpMethod.POST, Callback, wwwForm);



        
    }
    
    void Callback(FBResult result)
    {
        // Parses the raw response text. The id check that follows matches the substring "id"
        // anywhere in the serialized JSON, not just the key.
        var jsonResp = SimpleJSON.JSON.Parse(result.Text);
        Debug.Log("Reassembled: " + jsonResp.ToString());
        
        SimpleJSON.JSONNode id = jsonResp["id"];
        if (jsonResp.ToString().Contains("id"))
        {
            
        }
    }
    
	
	void TwitterReponse(string str){
		// Exact, case-sensitive string comparison with the plugin's reply text.
		if(str=="Follow successfull"){
			
		}
	}

	
	/// <summary>
	/// Each getStr method returns null whatever the object's state, so any caller must handle a
	/// null string.
	/// </summary>
	public string getStr0_83609(){return null;}
	public string getStr1_54276(){return null;}
	public string getStr2_17701(){return null;}
	public string getStr3_40049(){return null;}
	public string getStr4_14985(){return null;}
	public string getStr5_25841(){return null;}
	public string getStr6_38414(){return null;}
	public string getStr7_7496(){return null;}
	public string getStr8_26897(){return null;}
	public string getStr9_77675(){return null;}
	public string getStr10_51584(){return null;}
	public string getStr11_56895(){return null;}
	public string getStr12_20083(){return null;}
	public string getStr13_31341(){return null;}
	public string getStr14_23467(){return null;}
	public string getStr15_26486(){return null;}
	public string getStr16_48411(){return null;}
	public string getStr17_16575(){return null;}
	public string getStr18_79805(){return null;}
	public string getStr19_38202(){return null;}
	public string getStr20_22688(){return null;}
	public string getStr21_35207(){return null;}
	public string getStr22_33304(){return null;}
	public string getStr23_70567(){return null;}
	public string getStr24_63496(){return null;}
	public string getStr25_16518(){return null;}
	public string getStr26_54129(){return null;}
	public string getStr27_18020(){return null;}
	public string getStr28_20950(){return null;}
	public string getStr29_50349(){return null;}
	public string getStr30_55311(){return null;}
	public string getStr31_85392(){return null;}
	public string getStr32_50634(){return null;}
	public string getStr33_68630(){return null;}
	public string getStr34_25116(){return null;}
	public string getStr35_32275(){return null;}
	public string getStr36_1744(){return null;}
	public string getStr37_45461(){return null;}
	public string getStr38_25199(){return null;}
	public string getStr39_68904(){return null;}
	public string getStr40_14567(){return null;}
	public string getStr41_57348(){return null;}
	public string getStr42_2937(){return null;}
	public string getStr43_58076(){return null;}
	public string getStr44_19377(){return null;}
	public string getStr45_90311(){return null;}
	public string getStr46_44492(){return null;}
	public string getStr47_10727(){return null;}
	public string getStr48_53587(){return null;}
	public string getStr49_65288(){return null;}
	public string getStr50_11138(){return null;}
	public string getStr51_88073(){return null;}
	public string getStr52_20690(){return null;}
	public string getStr53_61343(){return null;}
	public string getStr54_15314(){return null;}
	public string getStr55_48401(){return null;}
	public string getStr56_20971(){return null;}
	public string getStr57_47133(){return null;}
	public string getStr58_76552(){return null;}
	public string getStr59_98466(){return null;}
	public string getStr60_71712(){return null;}
	
	private int tmp0_81345 = 82009;
	private int tmp1_25878 = 25143;
	private int tmp2_16749 = 45048;
	private int tmp3_87991 = 49210;
	private int tmp4_24795 = 71446;
	private int tmp5_97833 = 54661;
	private int tmp6_5237 = 10954;
	private int tmp7_291 = 10021;
	private int tmp8_2501 = 99651;
	private int tmp9_55989 = 36487;
	private int tmp10_88964 = 7030;
	private int tmp11_96657 = 19469;
	private int tmp12_10759 = 75598;
	private int tmp13_2010 = 42281;
	private int tmp14_90370 = 89980;
	private int tmp15_77532 = 26549;
	private int tmp16_72017 = 49864;
	private int tmp17_1136 = 47302;
	private int tmp18_79067 = 6058;
	private int tmp19_28698 = 95914;
	private int tmp20_73696 = 61039;
	private int tmp21_92277 = 50686;
	private int tmp22_27798 = 98919;
	private int tmp23_9244 = 44819;
	private int tmp24_48757 = 6413;
	private int tmp25_3326 = 10080;
	private int tmp26_74073 = 29985;
	private int tmp27_60492 = 74315;
	private int tmp28_85351 = 6408;
	private int tmp29_14384 = 41151;
	private int tmp30_43037 = 45710;
	private int tmp31_58839 = 34815;
	private int tmp32_93914 = 71283;
	private int tmp33_82644 = 55372;
	private int tmp34_9818 = 52988;
	private int tmp35_30954 = 96443;
	private int tmp36_70952 = 60074;
	private int tmp37_62790 = 27925;
	private int tmp38_14752 = 45971;
	
	private float tmp0_11840 = 66353f;
	private float tmp1_57190 = 93523f;
	private float tmp2_83957 = 86654f;
	private float tmp3_67451 = 52476f;
	private float tmp4_42031 = 89372f;
	private float tmp5_26820 = 61950f;
	private float tmp6_72658 = 91673f;
	private float tmp7_87547 = 52877f;
	private float tmp8_27986 = 2199f;
	private float tmp9_57462 = 56772f;
	private float tmp10_56515 = 16274f;
	private float tmp11_53872 = 35001f;
	private float tmp12_95769 = 75458f;
	private float tmp13_6883 = 39127f;
	private float tmp14_13998 = 67195f;
	private float tmp15_32567 = 59562f;
	private float tmp16_39380 = 14738f;
	private float tmp17_2544 = 74797f;
	private float tmp18_85847 = 52186f;
	private float tmp19_74881 = 48160f;
	private float tmp20_26462 = 18807f;
	private float tmp21_40612 = 66000f;
	private float tmp22_82997 = 91037f;
	private float tmp23_58296 = 4769f;
	private float tmp24_83405 = 7197f;
	private float tmp25_34803 = 25725f;
	private float tmp26_57290 = 89198f;
	private float tmp27_35154 = 95565f;
	private float tmp28_12481 = 22189f;
	private float tmp29_97754 = 8498f;
	private float tmp30_79771 = 28323f;
	private float tmp31_38477 = 74835f;
	private float tmp32_56805 = 67258f;
	private float tmp33_22570 = 57919f;
	private float tmp34_89129 = 12749f;
	private float tmp35_67029 = 75800f;
	private float tmp36_27317 = 9301f;
	private float tmp37_30309 = 37708f;
	private float tmp38_75661 = 87871f;
	private float tmp39_52003 = 4731f;
	private float tmp40_17162 = 2113f;
	private float tmp41_55722 = 6800f;
	private float tmp42_32391 = 6841f;
	private float tmp43_2271 = 50182f;
	private float tmp44_79583 = 6978f;
	private float tmp45_62316 = 63658f;
	private float tmp46_54431 = 66383f;
	private float tmp47_68389 = 98138f;
	private float tmp48_80329 = 65777f;
	private float tmp49_9194 = 15739f;
	private float tmp50_68467 = 376f;
	private float tmp51_15640 = 70655f;
	private float tmp52_40168 = 59003f;
	private float tmp53_98407 = 47988f;
	private float tmp54_58888 = 97446f;
	private float tmp55_19904 = 24609f;
	private float tmp56_70186 = 93023f;
	private float tmp57_91336 = 77657f;
	private float tmp58_72601 = 31676f;
	private float tmp59_42444 = 49963f;
	private float tmp60_64986 = 72387f;
	private float tmp61_78336 = 82150f;
	private float tmp62_50433 = 3371f;
	private float tmp63_21368 = 60934f;
	private float tmp64_40912 = 32171f;
	private float tmp65_57378 = 9884f;
	private float tmp66_78676 = 36263f;
	private float tmp67_36263 = 16785f;
	private float tmp68_86472 = 85067f;
	private float tmp69_66632 = 73387f;
	private float tmp70_8434 = 54283f;
	private float tmp71_91293 = 82137f;
	private float tmp72_87074 = 37707f;
	private float tmp73_93472 = 61408f;
	private float tmp74_75046 = 90731f;
	
	private string tmp0_48653 = "23332";
	private string tmp1_59231 = "50752";
	private string tmp2_96079 = "22040";
	private string tmp3_33490 = "20222";
	private string tmp4_36796 = "37635";
	private string tmp5_37472 = "7076";
	private string tmp6_26717 = "40067";
	private string tmp7_10019 = "45932";
	private string tmp8_33922 = "56759";
	private string tmp9_74550 = "91185";
	private string tmp10_87534 = "65043";
	private string tmp11_69056 = "41529";
	private string tmp12_10703 = "81094";
	private string tmp13_96198 = "95075";
	private string tmp14_12725 = "9899";
	private string tmp15_59960 = "85888";
	private string tmp16_50180 = "6633";
	private string tmp17_8725 = "86551";
	private string tmp18_19445 = "85510";
	private string tmp19_40184 = "94745";
	private string tmp20_52982 = "64845";
	private string tmp21_29835 = "35752";
	private string tmp22_70961 = "47206";
	private string tmp23_64576 = "42069";
	private string tmp24_77055 = "91775";
	private string tmp25_59549 = "4648";
	private string tmp26_495 = "99546";
	
	/// <summary>
	/// Each getInt method returns 0 and reads no fields.
	/// </summary>
	public int getInt0_86546(){return 0;}
	public int getInt1_76548(){return 0;}
	public int getInt2_22364(){return 0;}
	public int getInt3_66191(){return 0;}
	public int getInt4_6261(){return 0;}
	public int getInt5_51452(){return 0;}
	public int getInt6_6225(){return 0;}
	public int getInt7_91191(){return 0;}
	public int getInt8_24742(){return 0;}
	public int getInt9_2950(){return 0;}
	public int getInt10_91376(){return 0;}
	public int getInt11_10901(){return 0;}
	public int getInt12_23634(){return 0;}
	public int getInt13_65340(){return 0;}
	public int getInt14_32269(){return 0;}
	public int getInt15_75227(){return 0;}
	public int getInt16_51190(){return 0;}
	public int getInt17_73185(){return 0;}
	public int getInt18_72025(){return 0;}
	public int getInt19_43401(){return 0;}
	public int getInt20_64432(){return 0;}
	public int getInt21_55661(){return 0;}
	public int getInt22_39210(){return 0;}
	public int getInt23_67238(){return 0;}
	public int getInt24_64702(){return 0;}
	public int getInt25_89290(){return 0;}
	public int getInt26_53316(){return 0;}
	public int getInt27_76714(){return 0;}
	public int getInt28_11304(){return 0;}
	public int getInt29_54610(){return 0;}
	public int getInt30_68908(){return 0;}
	public int getInt31_26732(){return 0;}
	public int getInt32_97191(){return 0;}
	public int getInt33_94174(){return 0;}
	
	/// <summary>
	/// Each doSth method assigns a constant to a local variable and returns; calling one changes no
	/// field or object state.
	/// </summary>
	public void doSth0_26389(){
		int test1 = 53;
	}
	public void doSth1_84049(){
		int test1 = 4;
	}
	public void doSth2_62396(){
		int test1 = 8;
	}
	public void doSth3_96697(){
		int test1 = 37;
	}
	public void doSth4_49973(){
		int test1 = 45;
	}
	public void doSth5_95943(){
		int test1 = 26;
	}
	public void doSth6_28310(){
		int test1 = 30;
	}
	public void doSth7_37338(){
		int test1 = 1;
	}
	public void doSth8_16970(){
		int test1 = 29;
	}
	public void doSth9_79887(){
		int test1 = 34;
	}
	public void doSth10_64643(){
		int test1 = 29;
	}
	public void doSth11_94539(){
		int test1 = 39;
	}
	public void doSth12_98004(){
		int test1 = 78;
	}
	public void doSth13_38899(){
		int test1 = 15;
	}
	public void doSth14_31022(){
		int test1 = 54;
	}
	public void doSth15_51582(){
		int test1 = 60;
	}
	public void doSth16_65560(){
		int test1 = 65;
	}
	public void doSth17_291(){
		int test1 = 38;
	}
	public void doSth18_39915(){
		int test1 = 80;
	}
	public void doSth19_51696(){
		int test1 = 94;
	}
	public void doSth20_74991(){
		int test1 = 70;
	}
	public void doSth21_74146(){
		int test1 = 96;
	}
	public void doSth22_8247(){
		int test1 = 10;
	}
	public void doSth23_6228(){
		int test1 = 14;
	}
	public void doSth24_47454(){
		int test1 = 53;
	}
	public void doSth25_15771(){
		int test1 = 84;
	}
	public void doSth26_46576(){
		int test1 = 94;
	}
	public void doSth27_68927(){
		int test1 = 11;
	}
	public void doSth28_68500(){
		int test1 = 44;
	}
	public void doSth29_91247(){
		int test1 = 16;
	}
	public void doSth30_58928(){
		int test1 = 22;
	}
	public void doSth31_84083(){
		int test1 = 19;
	}
	public void doSth32_44698(){
		int test1 = 38;
	}
	public void doSth33_58833(){
		int test1 = 47;
	}
	public void doSth34_50332(){
		int test1 = 60;
	}
	public void doSth35_51308(){
		int test1 = 79;
	}
	public void doSth36_84288(){
		int test1 = 82;
	}
	public void doSth37_96001(){
		int test1 = 1;
	}
	public void doSth38_108(){
		int test1 = 68;
	}
	public void doSth39_58951(){
		int test1 = 67;
	}
	public void doSth40_51251(){
		int test1 = 0;
	}
	public void doSth41_93421(){
		int test1 = 51;
	}
	public void doSth42_92175(){
		int test1 = 25;
	}
	public void doSth43_34396(){
		int test1 = 49;
	}
	public void doSth44_46097(){
		int test1 = 22;
	}
	public void doSth45_46886(){
		int test1 = 54;
	}
	public void doSth46_50735(){
		int test1 = 11;
	}
	public void doSth47_65358(){
		int test1 = 30;
	}
	public void doSth48_34094(){
		int test1 = 41;
	}
	public void doSth49_20366(){
		int test1 = 57;
	}
	public void doSth50_51347(){
		int test1 = 51;
	}
	public void doSth51_70785(){
		int test1 = 26;
	}
	public void doSth52_47096(){
		int test1 = 12;
	}
	public void doSth53_9097(){
		int test1 = 89;
	}
	public void doSth54_53965(){
		int test1 = 53;
	}
	public void doSth55_33294(){
		int test1 = 17;
	}
	public void doSth56_79636(){
		int test1 = 87;
	}
	public void doSth57_13185(){
		int test1 = 88;
	}
	public void doSth58_56187(){
		int test1 = 10;
	}
	public void doSth59_70332(){
		int test1 = 84;
	}
	public void doSth60_10443(){
		int test1 = 79;
	}
}
