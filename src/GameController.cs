/*
 * Runs one game session as a scene singleton. Awake publishes the instance and reads the saved
 * mode. Start copies sounds, character prefabs and skyboxes from shared property singletons, then
 * calls Restart to reset every subsystem and spawn the vehicle model. Pausing is only a static
 * flag, which Update turns into Time.timeScale each frame. Start and Resume begin a wall-clock
 * countdown that CountDown advances from Update and that ends by unpausing. GameOver detaches
 * power-ups, reports the game over and schedules the death screen, which pauses after a delay.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class GameController : MonoBehaviour
{
    static int levelMaintain = 1;

    /// <summary>
    /// Stored as an int under the "GameMode" preference, so Normal (0) is what a missing key
    /// yields.
    /// </summary>
    public enum GameMode { Survival = 1, Normal = 0, }

    public GameMode Mode { get; private set; }
    /// <summary>
    /// Set to Time.time on each Restart, so it marks when the current run began in scaled game
    /// time.
    /// </summary>
    public static float StartTime { get; private set; }

    /// <summary>
    /// Speed used whenever the game is not paused; Update rewrites Time.timeScale every frame, so
    /// values set elsewhere do not persist.
    /// </summary>
    public float timeScale;

    public GUIText scoreText;
    public GUIText multiplierText;
    public GUIText bottlesText;

    /// <summary>
    /// Assigned in Awake; the static members Resume, DeathScreen and IsSurvival dereference it, so
    /// they need this object to have awoken.
    /// </summary>
    public static GameController Instance;

    public AudioClip sceneMusicNormal,
                     sceneMusicSurvival;

    /// <summary>
    /// The spawned model instance, destroyed and replaced on every character change.
    /// </summary>
    GameObject currentCharacter;
    [HideInInspector]
    public GameObject saveCharacterString;
    /// <summary>
    /// Camera local position captured by Restart and by non-wormhole changes, then restored by
    /// wormhole changes.
    /// </summary>
    Vector3 savePersonCameraPosition;

    public static bool IsTutorial = true;

    public Material normalSkybox,
                    survivalSkybox;

    #region Characters

    public GameObject TheFatDragonAnimation;
    public GameObject HoverBoardAnimation;
    public GameObject StolenCapeAnimation;
    public GameObject UFOFromPlutoAnimation;
    public GameObject RoosterAnimation;

    #endregion Characters

    #region Revmob

    RevMob revmob;
    static readonly Dictionary<string, string> appIds = new Dictionary<string, string>()
    {
        { "IOS", "REVMOB_APP_ID" }
    };

    #endregion Revmob

    #region ChartBoost

    string chartBoostAppId = "CHARTBOOST_APP_ID";
    string chartBoostAppSignature = "CHARTBOOST_APP_SIGNATURE";

    #endregion ChartBoost

    #region Countdown

    public GUITexture countdownTexture;
    /// <summary>
    /// Wall-clock time is used because Time stops advancing while timeScale is 0, and the countdown
    /// must run while paused.
    /// </summary>
    DateTime startTime = DateTime.Now;
    TimeSpan deltaTime;
    /// <summary>
    /// True during the resume countdown; can_response reports false while it is set.
    /// </summary>
    bool isResuming = false;

    #endregion

    void Awake()
    {
        Instance = this;

        // Read here so Mode is valid before Start; Restart reads it again.
        Mode = (GameMode)PlayerPrefs.GetInt("GameMode", 0);
    }

    void Start()
    {
        scoreText.material.color = Color.white;
        multiplierText.material.color = Color.white;
        bottlesText.material.color = Color.black;

        // Property singletons overwrite whatever was assigned in the inspector.
        sceneMusicNormal = SoundsProperties.Instance.sceneMusicNormal;
        sceneMusicSurvival = SoundsProperties.Instance.sceneMusicSurvival;

        AudioController.Instance.ButtonsSound = SoundsProperties.Instance.buttonsSound;

        TheFatDragonAnimation = CharactersProperties.Instance.TheFatDragonAnimation;

        HoverBoardAnimation = CharactersProperties.Instance.HoverBoardAnimation;

        StolenCapeAnimation = CharactersProperties.Instance.StolenCapeAnimation;

        UFOFromPlutoAnimation = CharactersProperties.Instance.UFOFromPlutoAnimation;

        RoosterAnimation = CharactersProperties.Instance.RoosterAnimation;

        normalSkybox = SkyboxesProperties.Instance.normalSkybox;

        // The survival skybox is replaced only when one is provided; otherwise the inspector value
        // stays.
        if (SkyboxesProperties.Instance.survivalSkybox != null)
        {
            survivalSkybox = SkyboxesProperties.Instance.survivalSkybox;
        }

        // Runs after the copies above because Restart spawns from these prefabs and picks from
        // these skyboxes.
        Restart();

        // Start pauses with time frozen; play begins when Resume's countdown ends.
        IsPaused = true;
        Time.timeScale = 0f;
        if (total_all.instance) total_all.instance.handle_enter_into_game();
        Resume();
    }

    public void Restart()
    {
        // A default of 1 keeps the tutorial on until a 0 is saved.
        IsTutorial = PlayerPrefs.GetInt("Tutorial", 1) == 1;

        Mode = (GameMode)PlayerPrefs.GetInt("GameMode", 0);

        StartTime = Time.time;

        // Only a stored 1 selects first person; any other value gives third person.
        bool cameraType = PlayerPrefs.GetInt("Camera", 0) == 1;

        PersonController.PersonView = cameraType ? PersonController.ViewType.FirstPerson : PersonController.ViewType.ThirdPerson;

        UIController.Instance.SetUiType(UIController.UIType.InGame);

        // Any mode other than Normal gets the survival skybox.
        RenderSettings.skybox = Mode == GameMode.Normal ? normalSkybox : survivalSkybox;

        ObjectsPool.Instance.Restart();

        PersonController.Instance.gameObject.SetActiveRecursively(true);
        PersonController.Instance.Restart();
        ObstaclesController.Instance.Restart();
        BuildingsController.Instance.Restart();
        TerrainController.Instance.Restart();

        StatsController.Instance.ResetCurrentGameStats();

        AchievementsController.ResetAchievementsInGameCounter();

        // Captured before the character swap below, so later wormhole swaps can restore it.
        savePersonCameraPosition = PersonController.Instance.personCamera.transform.localPosition;

        // StolenCape is spawned first as a default; the switch replaces it for listed vehicles,
        // and any other vehicle value keeps it.
        ChangeCharacterOnScene(StolenCapeAnimation, true, null);

        switch (PersonController.Vehicle)
        {
            case PersonController.PlayerVehicle.TheFatDragon:
                ChangeCharacterOnScene(TheFatDragonAnimation, true, null);
                break;
            case PersonController.PlayerVehicle.HoverBoard:
                ChangeCharacterOnScene(HoverBoardAnimation, true, null);
                break;
            case PersonController.PlayerVehicle.StolenCape:
                ChangeCharacterOnScene(StolenCapeAnimation, true, null);
                break;
            case PersonController.PlayerVehicle.UFOFromPluto:
                ChangeCharacterOnScene(UFOFromPlutoAnimation, true, null);
                break;
        }
    }

    /// <summary>
    /// Returns null if the view type is neither first nor third person.
    /// </summary>
    public static Camera ActiveCamera
    {
        get
        {
            if (PersonController.PersonView == PersonController.ViewType.FirstPerson)
            {
                return PersonController.Instance.personCamera;
            }
            else if (PersonController.PersonView == PersonController.ViewType.ThirdPerson)
            {
                return PersonController.Instance.followingCamera;
            }
            else
            {
                return null;
            }
        }
    }

    void Update()
    {
        #region Resume Game

        CountDown();

        #endregion

        #region ManageSystemMessages

        Time.timeScale = IsPaused ? 0f : timeScale;

        #endregion

        if (Input.GetKeyDown(KeyCode.Q))
        {
            Debug.Break();
        }

        // N0 formats with the current culture's group separators and no decimals.
        scoreText.text = string.Format("{0:N0}", StatsController.Instance.Score);
        multiplierText.text = string.Format("{0:N0}x", StatsController.Instance.Multiplier);
        bottlesText.text = string.Format("{0}", StatsController.Instance.BottlesCount);

        if (Mode == GameMode.Normal)
        {
            // Reasserted every frame, so in Normal mode the flag stays set even if other code
            // clears it.
            PersonController.Instance.AlcoConsumptionZero = true;
        }
    }

    void OnGUI()
    {
    }

    /// <summary>
    /// Passing person twice makes it both the recorded prefab and the one instantiated.
    /// </summary>
    public void ChangeCharacterOnScene(GameObject person, bool fromWormhole)
    {
        ChangeCharacterOnScene(person, fromWormhole, person);
    }

    /// <summary>
    /// Instantiates character when given, otherwise stringPerson. A wormhole change records
    /// stringPerson and restores the saved camera position. Any other change first saves the camera
    /// position, and in fly mode moves the camera below and behind the person.
    /// </summary>
    public void ChangeCharacterOnScene(GameObject stringPerson, bool fromWormhole, GameObject character = null)
    {
        if (fromWormhole) saveCharacterString = stringPerson;
        else savePersonCameraPosition = PersonController.Instance.personCamera.transform.localPosition;

        // Destroy takes effect at the end of the frame, so the old model still exists briefly.
        Destroy(currentCharacter);

        currentCharacter = null;

        if (character == null)
            currentCharacter = (GameObject)Instantiate(stringPerson, stringPerson.transform.position, stringPerson.transform.rotation);
        else
            currentCharacter = (GameObject)Instantiate(character, character.transform.position, character.transform.rotation);

        if (currentCharacter == null)
        {
            Debug.LogError("Error: can't instatiate character prefab");
        }

        // Parents the model under the Character's "Holder" child; the local transform is reset
        // afterwards.
        currentCharacter.transform.parent = PersonController.Instance.Character.FindChild("Holder").transform;

        if (fromWormhole == false)
        {
            if (PersonController.Instance.IsFlyMode)
            {
                // Example: a person at local y 2, z 0 puts the camera at (0, 0.2, -3.8).
                PersonController.Instance.personCamera.transform.localPosition = new Vector3(0, PersonController.Instance.Person.localPosition.y - 1.8f, PersonController.Instance.Person.localPosition.z - 3.8f);
            }
        }
        else
        {
            PersonController.Instance.personCamera.transform.localPosition = savePersonCameraPosition;
        }

        // Zeroed after parenting, so the world pose from Instantiate is discarded and the model
        // sits exactly on the holder.
        currentCharacter.transform.localPosition = Vector3.zero;
        currentCharacter.transform.localScale = Vector3.one;
        currentCharacter.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Level 0 reloads scene index 0 and level 1 restarts in place; any other value only unpauses.
    /// </summary>
    public void Reset(int level)
    {
        Unpause();

        if (level == 0)
		{
            Application.LoadLevel(level);
        }
        else if (level == 1) // Gameplay
		{
            Restart();
        }
    }

    /// <summary>
    /// Runs the delay on Instance. WaitForSeconds counts scaled time, so the wait does not advance
    /// while timeScale is 0.
    /// </summary>
    public static void DeathScreen(float time)
    {
        Instance.StartCoroutine(Instance.DeathScreenAfterTime(time));
    }

    IEnumerator DeathScreenAfterTime(float time)
    {
        yield return new WaitForSeconds(time);

        Pause();

        UIController.Instance.SetUiType(UIController.UIType.DeathScreen);
    }

    static bool IsGameCenterAvailable
    {
        get
        {
            if (Application.platform != RuntimePlatform.IPhonePlayer)
                return false;

            return false;
        }
    }

    public void GameOver()
    {
		Debug.Log("AA 9999888");
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Only iPhone builds report to the leaderboard.
            ReportScore(StatsController.Instance.Score, "in.ellavel.hs");
        }

        PowerUp.UnattachPowerUps(PersonController.Instance.gameObject);

        StatsController.Instance.ReportGameOver();

        // Gives three seconds of scaled time before pausing and showing the death screen.
        DeathScreen(3f);
		
		Debug.Log("BB 9999888");
    }

	public void GameOver_old()
	{
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            ReportScore(StatsController.Instance.Score, "in.ellavel.hs");
        }

        PowerUp.UnattachPowerUps(PersonController.Instance.gameObject);

        StatsController.Instance.ReportGameOver();

        DeathScreen(3f);
		
		Debug.Log("AA 9999888");
	}

    /// <summary>
    /// Does the cleanup and the game-over report without scheduling the death screen.
    /// </summary>
    public void GameOver_02()
    {
        PowerUp.UnattachPowerUps(PersonController.Instance.gameObject);

        StatsController.Instance.ReportGameOver();
    }

	public void handle_reset_daoju()
	{
    	// Only detaches power-ups from the person.
    	PowerUp.UnattachPowerUps(PersonController.Instance.gameObject);
	}
	
	
    /// <summary>
    /// Static, so the value outlives this component and any scene load.
    /// </summary>
    public static bool IsPaused { get; private set; }

    /// <summary>
    /// Only sets the flag; Update applies timeScale 0 on its next run.
    /// </summary>
    public static void Pause()
    {
        if (IsPaused) return;

        IsPaused = true;
    }

    public static void Pause_old()
    {
        if (IsPaused) return;

        IsPaused = true;

        // Also switches the UI to the pause screen, which Pause does not do.
        UIController.Instance.SetUiType(UIController.UIType.Pause);
    }

    public static void Unpause()
    {
        if (!IsPaused) return;

        IsPaused = false;
    }

    #region Resume Game

    public bool can_response()
    {
        if (isResuming)
            return false;
        return true;
    }

    /// <summary>
    /// Elapsed seconds pick the texture: at 0.5 s, floor(5 − 0.5) = 4 loads "resume_timer_14"; at
    /// 3.2 s it loads "resume_timer_11". Once more than 4 s have passed, it unpauses and hides the
    /// texture.
    /// </summary>
    public void CountDown()
    {
        if (isResuming)
        {
            deltaTime = DateTime.Now - startTime;

            if (deltaTime.TotalSeconds > 4f)
            {
                Unpause();
                countdownTexture.guiTexture.enabled = false;
                isResuming = false;
            }
            else
            {
                // Loads from Resources on every frame of the countdown.
                countdownTexture.texture = Resources.Load(string.Format("resume_timer_1{0}", Mathf.FloorToInt(5 - ((float)deltaTime.TotalSeconds)))) as Texture2D;
            }
        }
    }

	
	/// <summary>
	/// A three-second variant: digits run from 4 down to 1, and it unpauses after 3 s.
	/// </summary>
	public void CountDown_old()
	{
		if (isResuming)
		{
			deltaTime = DateTime.Now - startTime;
			
			if (deltaTime.TotalSeconds > 3f)
			{
				Unpause();
				countdownTexture.guiTexture.enabled = false;
				isResuming = false;
			}
			else
			{
				countdownTexture.texture = Resources.Load(string.Format("resume_timer_1{0}", Mathf.FloorToInt(4 - ((float)deltaTime.TotalSeconds)))) as Texture2D;
			}
		}
	}

    /// <summary>
    /// Restarts the countdown but leaves the game paused; CountDown unpauses later.
    /// </summary>
    public static void Resume()
    {
        Instance.startTime = DateTime.Now;
        Instance.countdownTexture.guiTexture.enabled = true;
        Instance.isResuming = true;
        UIController.Instance.SetUiType(UIController.UIType.InGame);
    }

    #endregion

    public static bool IsSurvival
    {
        get
        {
            return Instance.Mode == GameMode.Survival;
        }
    }

    /// <summary>
    /// Social.ReportScore completes asynchronously, and the callback only logs whether it
    /// succeeded.
    /// </summary>
    static void ReportScore(long score, string leaderboardID)
    {
        Debug.Log("Reporting score " + score + " on leaderboard " + leaderboardID);
        Social.ReportScore(score, leaderboardID, success =>
        {
            Debug.Log(success ? "Reported score successfully" : "Failed to report score");
        });
    }
}
