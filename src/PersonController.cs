/*
 * Drives the player's avatar in a lane-based forward runner. Each Update parents the controller
 * under the terrain part found by a downward raycast, moves it along that part's forward axis at a
 * speed that ramps from min to max, and bends it by the part's curvature. It also applies lane
 * changes and timed up or down arcs read from mouse swipes. Trigger contacts either cost a life or
 * collect bottles and power-ups, while alcohol drains over time and costs a life at zero. Awake
 * publishes the static Instance, Start copies tuning from the properties singletons and adds the
 * physics components, and Restart must run before play to create the per-run state; when lives run
 * out, stopped freezes movement and plays a fall.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PersonController : MonoBehaviour
{
    private const bool IsBridgeCameraEnabled = false;
    private const float turningDelay = 1.0f;
    /// <summary>
    /// Added to Alcohol per bottle picked up; the total is capped back to 100 at the start of the
    /// next UpdateAlcohol, so 95 becomes 115 and then 100.
    /// </summary>
    public const float BottleAlcohol = 20.0f;
    
    /// <summary>
    /// When true, turning into the rooster also shifts the rest height and the following camera by
    /// CameraDeltaY (see UpdateWormHole and UpdateMoving).
    /// </summary>
    public bool IsFlyMode = true;

    private float FlyModeYFolowingCameraPosition = -5.8f;
    private float RoadRunModeYFolowingCameraPosition = -12.8f;
    /// <summary>
    /// Default only; Start replaces it with SpeedProperties.cameraDeltaY.
    /// </summary>
    private float CameraDeltaY = -7.0f;
    public float bridgeCameraDistance = 5.0f;

    private const float RoosterDeltaY = -7.0f;
    private const float RoosterDeltaX = 2.0f;
    private const float RebirthTime = 4.0f;

    private ViewType view;

    private GameObject currentCharacter;

    /// <summary>
    /// Indexed by the PlayerVehicle enum value: TheFatDragon 1, HoverBoard 2, StolenCape 3,
    /// UFOFromPluto 5; None has no entry.
    /// </summary>
    public static readonly int[] PlayerVehicleLives = { 1, 2, 3, 5 };
    public static PlayerVehicle Vehicle { get; private set; }
    /// <summary>
    /// Set by SetLives in Restart and decremented by Stop on each crash or empty alcohol.
    /// </summary>
    public static int Lives { get; private set; }
    /// <summary>
    /// Reads and writes the view through Instance, so it needs Awake to have run first.
    /// </summary>
    public static ViewType PersonView
    {
        get
        {
            return Instance.view;
        }
        set
        {
            Instance.view = value;
        }
    }

    public GameController gameController;

    public enum PlayerVehicle
    {
        TheFatDragon,
        HoverBoard,
        StolenCape,
        UFOFromPluto,
        None
    }

    public enum ViewType
    {
        FirstPerson,
        ThirdPerson
    }

    public Transform person;
    public Camera followingCamera;
    public Camera personCamera;
    public InputController inputController;
    private bool movingUp;
    private bool movingDown;
    public TerrainController terrainController;
    /// <summary>
    /// True while the WormHole power-up is attached; assigned at the end of UpdateWormHole so that
    /// method can still compare the old value with the new one.
    /// </summary>
    public bool IsRooster { get; private set; }

    public float forwardMinMovingSpeed;
    public float forwardMaxMovingSpeed;
    public float speedIncreasingTime;

    public float asideMovingSpeed;
    public float stripeWidth;
    public int minStripe;
    public int maxStripe;
    public float followingCameraCoeficient;

    public float movingUpTime;
    public float movingDownTime;
    public float movingUpAltitude;
    public float movingDownAltitude;
    public float movingUpXRotation;
    public float movingDownXRotation;

    public float collideRadius;

    public AudioClip magnetSound;
    public AudioClip tigerPowerSound;
    public AudioClip bottleHugeSound;
    public AudioClip roosterSound;

    /// <summary>
    /// Height the person returns to after a vertical arc; UpdateInput refreshes it from the current
    /// Y only while no arc runs, so during an arc it holds the rest height.
    /// </summary>
    private float stationaryYPos;
    private bool IsVerticalMotion { get { return movingUp || movingDown; } }

    /// <summary>
    /// Lane index, kept between minStripe and maxStripe by UpdateInput; the person's local X is
    /// CurrentStripe * stripeWidth.
    /// </summary>
    public int CurrentStripe { get; private set; }
    public Vector3 StationaryPosition { get { return new Vector3(Person.position.x, stationaryYPos, Person.position.z); } }

    private Vector3 ForwardMovingDirection { get { return transform.forward; } }
    private Vector3 RightMovingDirection { get { return transform.right; } }

    private bool IsRightWall { get { return IsWall(transform.right); } }
    private bool IsLeftWall { get { return IsWall(-transform.right); } }
    private bool IsForwardWall { get { return IsWall(CurrentMovingDirection); } }

    public float Alcohol { get; private set; }
    /// <summary>
    /// Also used by Rebirth and by AlcoConsumptionZero to refill to 100.
    /// </summary>
    private void RefreshAlcohol() { Alcohol = 100.0f; }

    public Transform flashTexture;
    
    [System.Serializable]
    public class SpecialEffectsInfo
    {
        public SpecialEffect MagnetEffect;
        public SpecialEffect ShieldEffect;
        public SpecialEffect WineBoosterEffect;
        public Transform RebirthEffect;
    }

    public SpecialEffectsInfo specialEffects;

    public float alcoholDecSpeed;

    /// <summary>
    /// Last floor part seen under the person; CurrentTerrainPart falls back to it when the ray
    /// finds no floor.
    /// </summary>
    private TerrainPart lastTerrainPart;
    private bool terrainPartChanged;

    /// <summary>
    /// The getter has side effects: each read casts a ray, rewrites terrainPartChanged and may
    /// replace lastTerrainPart, so two reads in one frame can disagree on whether the part changed.
    /// </summary>
    public TerrainPart CurrentTerrainPart
    {
        get
        {
            var direction = Vector3.down;
            // The ray starts 3 units below the person along its down axis and reaches 20 units,
            // while the debug line is drawn from the person itself.
            var ray = new Ray(Person.position - Person.up * 3.0f, direction);
            var debugLineLength = 20.0f;
            Debug.DrawLine(Person.position - Person.up * 3.0f, Person.position + direction * debugLineLength, Color.white);


            TerrainPart part = null;

            // When several floor colliders are hit, the one later in the returned array wins.
            var hits = Physics.RaycastAll(ray, debugLineLength);
            foreach (var it in hits)
            {
                if (Floor.IsFloor(it.collider.gameObject))
                {
                    part = it.collider.GetComponent<TerrainPart>();
                }
            }

            terrainPartChanged = false;

            if (part != null)
            {
                if (part != lastTerrainPart)
                {
                    terrainPartChanged = true;
                    lastTerrainPart = part;
                }
            }
            else
            {
                part = lastTerrainPart;
            }

            return part;
        }
    }

    public float CurrentTerrainPartPercent
    {
        get
        {
            // Share of the part's half length covered in its local frame; e.g. local z 6 on a half
            // length of 12 gives 0.5, which UpdateMoving multiplies by curvature to yaw the
            // controller.
            return (transform.localPosition.z) / TerrainController.RoadPartHalfLenght;
        }
    }

    private bool IsCurrentTerrainPartChanged
    {
        get
        {
            if (terrainPartChanged) return true;

            if (currTerrainPart != lastTerrainPart) return true;

            return false;
        }
    }

    /// <summary>
    /// Static, so shared by every instance; Restart clears it and Stop sets it when the last life
    /// is lost, after which Update only runs the fall.
    /// </summary>
    public static bool stopped = false;

    private BoxCollider boxCollider;
    private Rigidbody rigid;

    private Vector3 CurrentMovingDirection { get; set; }
    private Vector3 CurrentLookingDirection { get; set; }

    /// <summary>
    /// Casts one ray of length collideRadius from the person; true only when the nearest hit
    /// belongs to an object Wall.IsWall accepts, so another collider in front hides a wall behind
    /// it.
    /// </summary>
    private bool IsWall(Vector3 direction)
    {
        var ray = new Ray(Person.position, direction);
        Debug.DrawLine(Person.position, Person.position + direction * collideRadius, Color.red);

        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, collideRadius))
        {
            if (Wall.IsWall(hit.collider.gameObject))
                return true;
        }

        return false;
    }

    private bool IsFirstPerson { get { return view == ViewType.FirstPerson; } }

    public Transform Person
    {
        get
        {
            return person;
        }
    }

    public Transform Character
    {
        get
        {
            return person.FindChild("Character");
        }
    }
    
    private void SetCharacterVisibility(bool visibility)
    {
        CharacterRenderer.enabled = visibility;
    }

    /// <summary>
    /// These properties walk Character/Holder/first child/ModelHolder/first child and take the
    /// renderer of that holder's second child, so the prefab must keep this hierarchy.
    /// </summary>
    private Transform CharacterModel { get { return Character.FindChild("Holder").GetChild(0); } }
    public Transform CharacterModelInnerHolder { get { return CharacterModel.FindChild("ModelHolder").GetChild(0); } }
    public Renderer CharacterRenderer { get { return CharacterModelInnerHolder.GetChild(1).renderer; } }
    private Animation CharacterAnimation { get { return CharacterModelInnerHolder.GetComponent<Animation>(); } }

    /// <summary>
    /// Set in Awake; all static accessors below read through it.
    /// </summary>
    public static PersonController Instance;

    public static Camera CurrentCamera
    {
        get
        {
            // First person shows personCamera, otherwise followingCamera, matching which one
            // UpdateCamera enables.
            if (Instance.IsFirstPerson) return Instance.personCamera;

            return Instance.followingCamera;
        }
    }

    public static Vector3 PlayerPosition { get { return Instance.Person.transform.position; } }

    /// <summary>
    /// Captured at the end of Start after the camera is placed; UpdateMoving rebuilds the camera's
    /// local transform from these every frame.
    /// </summary>
    private Vector3 followingCameraStartPos;
    private Vector3 followingCameraStartRot;

    private BlinkingRenderer blink;
    [HideInInspector]
    public TerrainPart currTerrainPart;
    private float gameStartTime;
    public GUIText alcoholText;

    private float movingSpeed;
    private Motion flashMotion;
    private bool flash;

    /// <summary>
    /// Constant acceleration of the speed ramp; e.g. min 10, max 20 and speedIncreasingTime 10 give
    /// 1.
    /// </summary>
    private float Acceleration { get { return (forwardMaxMovingSpeed - forwardMinMovingSpeed) / speedIncreasingTime; } }

    /// <summary>
    /// Distance covered after time seconds: uniform acceleration during the ramp, then constant max
    /// speed. With min 10, max 20 and a 10 s ramp, time 4 gives 40 + 16/2 = 48, and time 12 gives
    /// 100 + 50 + 20*2 = 190.
    /// </summary>
    float ZPosition(float time)
    {
        if (time < speedIncreasingTime)
        {
            return forwardMinMovingSpeed * time + Mathf.Pow(time, 2.0f) * Acceleration / 2.0f;
        }
        else
        {
            return forwardMinMovingSpeed * speedIncreasingTime + Mathf.Pow(speedIncreasingTime, 2.0f) * Acceleration / 2.0f +
                    forwardMaxMovingSpeed * (time - speedIncreasingTime);
        }
    }

    /// <summary>
    /// Converts distance to a part position by dividing by a fixed 8; 48 becomes 6.
    /// </summary>
    private float TerrainPartPosition(float time)
    {
        float z_pos = ZPosition(time);
        float len = 8.0f;
        return z_pos / len;
    }

    /// <summary>
    /// Shifts a known position pos0 at time0 by the parts covered between time0 and time; with the
    /// numbers above, pos0 3, time0 4 and time 12 give 3 + 23.75 - 6 = 20.75.
    /// </summary>
    public float TerrainPartPositionRelative(float pos0, float time0, float time)
    {
        return pos0 + TerrainPartPosition(time) - TerrainPartPosition(time0);
    }

    /// <summary>
    /// Same ramp as ZPosition expressed as speed; time 5 in the example gives 15.
    /// </summary>
    public float SpeedAtTime(float time)
    {
        if (time < speedIncreasingTime)
        {
            return forwardMinMovingSpeed + (forwardMaxMovingSpeed - forwardMinMovingSpeed) * (time / speedIncreasingTime);
        }
        else
        {
            return forwardMaxMovingSpeed;
        }
    }

    /// <summary>
    /// Inverse of ZPosition. Before the ramp ends it takes the positive root of z = v0 t + a t²/2,
    /// after it the linear part. Example: z 48 gives (sqrt(100 + 96) - 10) / 1 = 4; z 190 gives
    /// (190 - 50 + 100) / 20 = 12. With equal min and max speeds Acceleration is 0 and the first
    /// branch returns NaN.
    /// </summary>
    public float TimeAtZ(float z)
    {
        var highLimitZ = ZPosition(speedIncreasingTime);

        if (z < highLimitZ)
        {
            var a = Mathf.Pow(forwardMinMovingSpeed, 2.0f);
            var b = 2.0f * Acceleration * z;
            var c = forwardMinMovingSpeed;

            return (Mathf.Sqrt(a + b) - c) / Acceleration;
        }
        else
        {
            var a = z;
            var b = Acceleration * Mathf.Pow(speedIncreasingTime, 2.0f) / 2.0f;
            var c = speedIncreasingTime * (forwardMaxMovingSpeed - forwardMinMovingSpeed);

            return (a - b + c) / forwardMaxMovingSpeed;
        }
    }

	private void Awake()
    {
        // Awake runs before any Start, so other components can use Instance and the static
        // properties from their own Start.
        Instance = this;
    }

	void Start()
    {
        // Inspector values for sounds and speeds are overwritten here from the shared properties
        // singletons, so tuning must be changed there.
        magnetSound = SoundsProperties.Instance.magnetSound;
        tigerPowerSound = SoundsProperties.Instance.tigerPowerSound;
        bottleHugeSound = SoundsProperties.Instance.bottleHugeSound;
        roosterSound = SoundsProperties.Instance.roosterSound;
        rebirthAudio = SoundsProperties.Instance.rebirthAudio;

        forwardMinMovingSpeed = SpeedProperties.Instance.forwardMinMovingSpeed;
        forwardMaxMovingSpeed = SpeedProperties.Instance.forwardMaxMovingSpeed;
        speedIncreasingTime = SpeedProperties.Instance.speedIncreasingTime;
        movingUpTime = SpeedProperties.Instance.movingUpTime;
        movingDownTime = SpeedProperties.Instance.movingDownTime;
        movingUpAltitude = SpeedProperties.Instance.movingUpAltitude;
        movingDownAltitude = SpeedProperties.Instance.movingDownAltitude;
        movingUpXRotation = SpeedProperties.Instance.movingUpXRotation;
        movingDownXRotation =  SpeedProperties.Instance.movingDownXRotation;
        CameraDeltaY = SpeedProperties.Instance.cameraDeltaY;
        
        minFallShifted = CharactersProperties.Instance.MinFallShifted;
        maxFallShifted = CharactersProperties.Instance.MaxFallShifted;

        // Keeps the camera's own X and takes Y, Z and rotation from the configured camera
        // transform.
        followingCamera.transform.position = new Vector3(followingCamera.transform.position.x, SpeedProperties.Instance.CameraTransform.position.y, SpeedProperties.Instance.CameraTransform.position.z);
        followingCamera.transform.rotation = SpeedProperties.Instance.CameraTransform.rotation;

        Person.transform.position = SpeedProperties.Instance.PersonTransform.position;

        // A kinematic Rigidbody without gravity lets the trigger callbacks below fire without
        // physics moving the object; UpdateMoving recentres the box on the person every frame.
        boxCollider = gameObject.AddComponent<BoxCollider>();
        boxCollider.size = new Vector3(2.0f, 1.5f, 7.0f);
        rigid = gameObject.AddComponent<Rigidbody>();
        rigid.isKinematic = true;
        rigid.useGravity = false;

        // The overlay spans three screen widths and heights from one screen below and left, and
        // starts fully transparent.
        flashTexture.guiTexture.pixelInset = new Rect(-Screen.width, -Screen.height, Screen.width * 3, Screen.height * 3);
        flashTexture.guiTexture.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);

        blink = Character.FindChild("Holder").gameObject.AddComponent<BlinkingRenderer>();
        blink.period = 0.5f;

        // Taken after the camera has been placed above, so it becomes the base pose for
        // UpdateMoving.
        followingCameraStartPos = followingCamera.transform.localPosition;
        followingCameraStartRot = followingCamera.transform.localRotation.eulerAngles;
    }

    /// <summary>
    /// Walks vehicles from the highest index down and takes the lives of the first one
    /// StoreMenuController reports bought; the result depends only on what is bought, not on
    /// Vehicle. If none is reported bought, Lives keeps its earlier value.
    /// </summary>
    private void SetLives()
    {
        for (var i = PlayerVehicleLives.Length - 1; i >= 0; --i)
        {
            var vehicle = (PlayerVehicle)i;
            if (StoreMenuController.IsVehicleBought(vehicle))
            {
                Lives = PlayerVehicleLives[(int)vehicle];
                break;
            }
        }
    }

    /// <summary>
    /// Resets per-run state; collidersEntered and bridgeCoefficient are created only here, so it
    /// must run before the first Update.
    /// </summary>
    public void Restart()
    {
        movingUp = false;
        movingDown = false;
        stopped = false;
        terrainPartChanged = false;
        CurrentStripe = 0;

        collidersEntered = new List<Collider>();

        // A missing key falls back to TheFatDragon.
        Vehicle = (PlayerVehicle)PlayerPrefs.GetInt("PlayerVehicle", (int)PlayerVehicle.TheFatDragon);
        SetLives();

        gameStartTime = Time.time;


        RefreshAlcohol();
        alcoholIsOver = false;
        smashed = false;

        updateAnimation = true;

        IsRooster = false;

        bridgeCoefficient = new SmoothUnit(SmoothUnit.SmoothUnitType.Float, followingCameraSmoothRate);

        turning = 0;

        failed = false;

        flash = false;
        rebirth = false;
        nextVerticalMotion = 0;

        // Detaches from the terrain part so the ResettableObject resets below run on an unparented
        // transform; Update reparents it each frame.
        transform.parent = null;

        gameObject.GetComponent<ResettableObject>().Restart();
        followingCamera.GetComponent<ResettableObject>().Restart();
        Person.GetComponent<ResettableObject>().Restart();

        // Read after the resets so the rest height is the reset height.
        stationaryYPos = Person.position.y;

        SetFirstCameraPosition();
    }

    private void SetFirstCameraPosition()
    {
        // Every vehicle other than TheFatDragon moves the first-person camera 1.5 below and 0.5
        // behind the person's local position.
        if (PlayerVehicle.TheFatDragon != Vehicle)
        {
            Instance.personCamera.transform.localPosition = new Vector3(0, Instance.Person.localPosition.y - 1.5f, Instance.Person.localPosition.z - 0.5f);
        }
    }

    public float ForwardMovingSpeed
    {
        get
        {
            // Linear ramp from the run start set in Restart; e.g. 5 s into a 10 s ramp from 10 to
            // 20 gives 15, and from 10 s on it stays 20.
            var coef = (Time.time - gameStartTime) / speedIncreasingTime;
            if (coef >= 1.0f) return forwardMaxMovingSpeed;

            return forwardMinMovingSpeed + coef * (forwardMaxMovingSpeed - forwardMinMovingSpeed);
        }
    }

    private float SpeedCoefficient
    {
        get
        {
            // Square root of the speed ratio, so doubling speed shortens turns and arcs by about
            // 1.41 instead of 2; at minimum speed it is 1.
            return Mathf.Sqrt(ForwardMovingSpeed / forwardMinMovingSpeed);
        }
    }

    void Update()
    {
        // Runs before the stopped check so the fall animations still play after game over.
        UpdateAnimation();

        if (stopped)
        {
            CharacterFallDown();
            return;
        }

        movingSpeed = ForwardMovingSpeed;

        // Runs before input so a rooster transition ends any arc and the input step sees the new
        // IsRooster.
        UpdateWormHole();
        bool hasTigerClawPower = IsPowerUp(PowerUp.PowerUpType.TigerClaw);

        // The controller is reparented to the part under the person each frame and its local X
        // zeroed, so lanes are measured across the current part and forward motion follows that
        // part's axis. Reparenting keeps world position, so local Z carries over into the new
        // part's frame.
        currTerrainPart = CurrentTerrainPart;
        CurrentMovingDirection = currTerrainPart.transform.forward;
        CurrentLookingDirection = CurrentMovingDirection;
        transform.parent = currTerrainPart.transform;
        transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);


        UpdateCamera();


        // UpdateInput consumes the direction that DirectionAngleInput set on the previous frame,
        // so a swipe takes effect one frame after it is recognised, before a release on that frame
        // clears it.
        UpdateInput();
		DirectionAngleInput();
        UpdateMoving();

        UpdateAlcohol();

        UpdateSpecialEffects();

        // flashMotion animates its X from 1 to 0, copied here into the overlay alpha while the
        // flash runs.
        if (flash)
        {
            flashTexture.guiTexture.color = new Color(1.0f, 1.0f, 1.0f, flashMotion.AbstractVector.x);
        }
    }

    /// <summary>
    /// Effects follow power-ups every frame: GoldenStaff shows the magnet, TigerClaw the shield,
    /// WineBooster its own effect.
    /// </summary>
    private void UpdateSpecialEffects()
    {
        specialEffects.MagnetEffect.SetEnabled(IsPowerUp(PowerUp.PowerUpType.GoldenStaff));
        specialEffects.ShieldEffect.SetEnabled(IsPowerUp(PowerUp.PowerUpType.TigerClaw));
        specialEffects.WineBoosterEffect.SetEnabled(IsPowerUp(PowerUp.PowerUpType.WineBooster));
    } 

    public bool IsWormHole { get; private set; }

    /// <summary>
    /// Acts only when WormHole presence changes: attaching swaps in the rooster and moves the rest
    /// height by CameraDeltaY in fly mode, detaching restores the saved character and undoes that
    /// shift. Any arc is ended first so the person sits at the rest height before being moved.
    /// </summary>
    private void UpdateWormHole()
    {
        IsWormHole = IsPowerUp(PowerUp.PowerUpType.WormHole);

        bool turnOn = !IsRooster && IsWormHole;
        bool turnOff = IsRooster && !IsWormHole;

        if (turnOn || turnOff)
        {
            StopVerticalMoving();

            if (turnOn)
            {
                GameController.Instance.ChangeCharacterOnScene(GameController.Instance.RoosterAnimation, false);
                stationaryYPos += IsFlyMode ? CameraDeltaY : 0;
            }
            else
            {
                GameController.Instance.ChangeCharacterOnScene(GameController.Instance.saveCharacterString, true);
                stationaryYPos -= IsFlyMode ? CameraDeltaY : 0;
            }

            Person.position = StationaryPosition;

            ObstaclesController.ReinitBottles();
        }

        IsRooster = IsWormHole;
    }

    private void UpdatePersonPositionOnChickenPositionDown()
    {
        Person.position = new Vector3(Person.position.x, Person.position.y - RoosterDeltaY, Person.position.z);
        followingCamera.transform.position = new Vector3(followingCamera.transform.position.x, followingCamera.transform.position.y - RoosterDeltaY, followingCamera.transform.position.z);
        ObstaclesController.ReinitBottles();
    }

    public bool AlcoConsumptionZero { get; set; }
    public bool GodMode { get; set; }

    /// <summary>
    /// With AlcoConsumptionZero the level is held at 100. Otherwise it is capped at 100, then
    /// drains by alcoholDecSpeed per second except while WormHole is attached; reaching 0 costs a
    /// life through Stop, which may refill it by Rebirth. Example: 40 at 10 per second lasts 4
    /// seconds.
    /// </summary>
    private void UpdateAlcohol()
    {
        if (AlcoConsumptionZero)
        {
            RefreshAlcohol();
        }
        else
        {
            if (Alcohol > 100.0f) Alcohol = 100.0f;
            if (!PowerUp.IsPowerUpAttached(gameObject, PowerUp.PowerUpType.WormHole))
            {
                Alcohol -= alcoholDecSpeed * Time.deltaTime;
            }

            if (Alcohol <= 0.0f)
            {
                alcoholIsOver = true;
                Stop();
            }
        }

        // Colour runs from red at 0 to green at 100; the text shows the level rounded to a whole
        // number.
        alcoholText.material.color = Color.Lerp(Color.red, Color.green, Alcohol / 100.0f);
        alcoholText.text = string.Format("Alcohol: {0:0}%", Alcohol);
    }

    public bool IsPowerUp(PowerUp.PowerUpType type)
    {
        if (PowerUp.IsPowerUpAttached(gameObject, type))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// True when any PowerUp component is on this object, whatever its type.
    /// </summary>
    public bool IsPowerUp()
    {
        return gameObject.GetComponent<PowerUp>() != null;
    }


    private List<Collider> collidersEntered;
    private int lastBottleIndex = 0;

    /// <summary>
    /// Colliders stay listed until OnTriggerExit, so an obstacle still overlapping cannot hit
    /// twice.
    /// </summary>
    private bool IsTriggerEntered(Collider col)
    {
        return collidersEntered.Any(col_ => col_ == col);
    }

    /// <summary>
    /// Ignored while a flash is running. Otherwise the overlay turns opaque white and a one-second
    /// linear motion drives its X from 1 to 0, which Update copies into the alpha; OnEnd hides it.
    /// </summary>
    private void ShowFlash()
    {
        if (flash) return;

        flash = true;
        flashTexture.gameObject.active = true;
        flashTexture.guiTexture.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        flashMotion = Motion.AddMotion(gameObject, Motion.MotionType.Abstract, Motion.BehaviourType.FromTo, Motion.FunctionType.Linear, 1.0f, 0.0f, new Vector3(1, 0, 0), new Vector3(0, 0, 0), false);
        flashMotion.OnEnd += delegate()
        {
            flash = false;
            flashTexture.gameObject.active = false;
        };
    }

    /// <summary>
    /// Obstacles are checked first, then pickups identified on the collider's parent. Pickups go
    /// back through ObjectsPool.Pull and leave collidersEntered at once, so the same collider can
    /// trigger again when it reappears.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if (IsTriggerEntered(col)) return;

        collidersEntered.Add(col);

        var obstacle = Obstacle.ObstacleRecursively(col.gameObject);
        if (obstacle != null)
        {
            // Crashes are ignored with TigerClaw, WormHole or GodMode, while Rebirth runs, or
            // during the first half of an up or down arc whose direction matches the obstacle's
            // AvoidWay (UpDown accepts both).
            var bonus = IsPowerUp(PowerUp.PowerUpType.TigerClaw) || IsPowerUp(PowerUp.PowerUpType.WormHole) || GodMode;

            var isVertAvoid = IsVerticalMovingFirstHalf && ((movingUp && (obstacle.AvoidWay == Obstacle.ObstacleAvoidWay.Up ||
                                                                          obstacle.AvoidWay == Obstacle.ObstacleAvoidWay.UpDown))
                                                            || (movingDown && (obstacle.AvoidWay == Obstacle.ObstacleAvoidWay.Down ||
                                                                            obstacle.AvoidWay == Obstacle.ObstacleAvoidWay.UpDown)));

            if (!bonus && !isVertAvoid && !rebirth)
            {
                // Marks the crash for UpdateAnimation before Stop, which either starts a Rebirth
                // that clears it or ends the game.
                smashed = true;
                Stop();
                var dict = new Dictionary<string, string>();

                string[] types =
                {
                    "Obstacle", "Arc", "Dragon", "DragonRight", "DragonLeft",
                    "Portal", "Alcohol", "Claw", "Bonus", "Bridge",
                    "WineBooster", "GoldenStaff", "ArcLanterns", "DragonsFire",
                    "PortalEnd", "ArcLeft", "ArcMiddle", "ArcRight"
                };

                dict.Add("Obstacle", types[(int)obstacle.Type]);
            }
        }
        else if (Obstacle.IsAlcohol(col.transform.parent.gameObject))
        {
            // Exactly AlcoholPeriod parts after the last bottle plays the next sound in sequence;
            // any other gap starts anew. E.g. last 10, period 3, now 13 plays next.
            if (CurrentTerrainPart.IndexNumber - lastBottleIndex == ObstaclesController.Instance.AlcoholPeriod)
            {
                BottlesSoundsController.PlayNext();
            }
            else
            {
                BottlesSoundsController.PlayNew();
            }

            lastBottleIndex = CurrentTerrainPart.IndexNumber;

            StatsController.Instance.ReportBottle(IsPowerUp(PowerUp.PowerUpType.WineBooster));

            Alcohol += BottleAlcohol;
            ObjectsPool.Pull(col.transform.parent);
            collidersEntered.Remove(col);
        }
        else if (Obstacle.IsWineBooster(col.transform.parent.gameObject))
        {
            AudioController.PlaySound(bottleHugeSound);
            PowerUp.AttachPowerUp(gameObject, PowerUp.PowerUpType.WineBooster);
            ObjectsPool.Pull(col.transform.parent);
            collidersEntered.Remove(col);
            StatsController.Instance.ReportPowerUpTaken(PowerUp.PowerUpType.WineBooster);
        }
        else if (Obstacle.IsGoldenStaff(col.transform.parent.gameObject))
        {
            AudioController.PlaySound(magnetSound);
            PowerUp.AttachPowerUp(gameObject, PowerUp.PowerUpType.GoldenStaff);
            ObjectsPool.Pull(col.transform.parent);
            collidersEntered.Remove(col);
            StatsController.Instance.ReportPowerUpTaken(PowerUp.PowerUpType.GoldenStaff);
        }
        else if (Obstacle.IsPortal(col.transform.parent.gameObject))  //for roosters
        {
            AudioController.PlaySound(roosterSound);
            // Attaches WormHole, passing ShowFlash as a callback, and keeps the returned time to
            // place the end.
            var time = PowerUp.AttachPowerUp(gameObject, PowerUp.PowerUpType.WormHole, ShowFlash);
            ShowFlash();

            var currIndex = currTerrainPart.IndexNumber;
            // Part index when the power-up ends, from game time at that moment through the
            // distance formula. Obstacle requests from the current index over finishIndex -
            // currIndex + 50 are removed, e.g. 20 and 35 give 65, and a PortalEnd is requested at
            // finishIndex.
            var finishIndex = Mathf.FloorToInt(TerrainPartPosition(Time.time + time - GameController.StartTime));

            ObstaclesController.RemoveObstacleRequests(currIndex, finishIndex - currIndex + 50);
            ObstaclesController.HideCurrentObstacles();
            ObstaclesController.AddObstacleRequest(Obstacle.ObstacleType.PortalEnd, null, finishIndex);

            StatsController.Instance.ReportPowerUpTaken(PowerUp.PowerUpType.WormHole);
        }
        else if (Obstacle.IsClaw(col.transform.parent.gameObject))
        {
            AudioController.PlaySound(tigerPowerSound);
            PowerUp.AttachPowerUp(gameObject, PowerUp.PowerUpType.TigerClaw);
            ObjectsPool.Pull(col.transform.parent);
            collidersEntered.Remove(col);
            StatsController.Instance.ReportPowerUpTaken(PowerUp.PowerUpType.TigerClaw);
        }

    }

    /// <summary>
    /// Releases an obstacle collider so it can count again on a later entry.
    /// </summary>
    private void OnTriggerExit(Collider col)
    {
        if (IsTriggerEntered(col))
        {
            collidersEntered.Remove(col);
        }
    }

    /// <summary>
    /// Exactly one of the two cameras is enabled each frame according to view.
    /// </summary>
    private void UpdateCamera()
    {
        if (IsFirstPerson)
        {
            followingCamera.enabled = false;
            personCamera.enabled = true;
        }
        else
        {
            followingCamera.enabled = true;
            personCamera.enabled = false;
        }
    }

    public enum DirectionInput
    {
        Null,
        Left,
        Right,
        Up,
        Down,
    }

	DirectionInput directInput = DirectionInput.Null;
	bool activeInput = false;
	Vector2 pressStartPos;

    private int turning;
    private float turningTime;
	
    /// <summary>
    /// Mouse-drag swipe detection. A press records its start; while held, the first drag beyond 20
    /// pixels sets one direction and disarms until the next press. Horizontal drags are tested
    /// first: within 45 degrees gives Right or Left, steeper angles give Up or Down, with the sign
    /// mirrored for leftward drags. Otherwise a vertical drag beyond 20 pixels gives Up or Down.
    /// Paused time or release clears it.
    /// </summary>
    void DirectionAngleInput()
    {
		if (Time.timeScale <= 0.0f)
		{
			directInput = DirectionInput.Null;
			activeInput = false;
			return;
		}
		
        if(Input.GetMouseButtonDown(0))
        {
			pressStartPos = Input.mousePosition;
			activeInput = true;
        }
		
        if(Input.GetMouseButton(0) && activeInput)
        {
            float angle = CalculateAngle.GetAngle(pressStartPos, Input.mousePosition);
			
            if(Input.mousePosition.x - pressStartPos.x > 20.0f)
            {
				if(angle < 45.0f && angle > -45.0f)
				{
					directInput = DirectionInput.Right;
					activeInput = false;
				}
				else if(angle >= 45.0f)
				{
					directInput = DirectionInput.Up;
					activeInput = false;
				}
				else if(angle <= -45.0f)
				{
					directInput = DirectionInput.Down;
					activeInput = false;
				}
            }
            else if(Input.mousePosition.x - pressStartPos.x < -20.0f)
			{
				if(angle < 45.0f && angle > -45.0f)
				{
					directInput = DirectionInput.Left;
					activeInput = false;
				}
				else if(angle >= 45.0f)
				{
					directInput = DirectionInput.Down;
					activeInput = false;
				}
				else if(angle <= -45.0f)
				{
					directInput = DirectionInput.Up;
					activeInput = false;
				}
            }
			else if(Input.mousePosition.y - pressStartPos.y > 20.0f)
			{
				directInput = DirectionInput.Up;
				activeInput = false;
			}
			else if(Input.mousePosition.y - pressStartPos.y < -20.0f)
			{
				directInput = DirectionInput.Down;
				activeInput = false;
			}
        }

		if (Input.GetMouseButtonUp(0))
		{
			directInput = DirectionInput.Null;
			activeInput = false;
		}
    }

    /// <summary>
    /// Vertical arcs are blocked while a rooster. A same-direction swipe in the second half of an
    /// arc is queued in nextVerticalMotion and replayed when the arc ends; a new or opposite swipe
    /// restarts the arc from the current height. Lane changes then apply within
    /// minStripe..maxStripe.
    /// </summary>
    private void UpdateInput()
    {
        if (!IsVerticalMotion)
        {
            stationaryYPos = Person.position.y;
        }

        if (!IsRooster)
        {
            var swipeUp = inputController.IsInput(InputController.InputType.SwipeUp);
            var swipeDown = inputController.IsInput(InputController.InputType.SwipeDown);
			
			// A pending Up or Down is consumed here so one swipe starts one arc.
			if(directInput == DirectionInput.Up)
			{
				swipeUp = true;
				directInput = DirectionInput.Null;
			}
			else
			{
				swipeUp = false;
			}
			
			if(directInput == DirectionInput.Down)
			{
				swipeDown = true;
				directInput = DirectionInput.Null;
			}
			else
			{
				swipeDown = false;
			}

            if ((swipeUp && movingUp) || (swipeDown && movingDown))
            {
                if (IsVerticalMotion && !IsVerticalMovingFirstHalf)
                {
                    nextVerticalMotion = swipeUp ? 1 : -1;
                }
            }

            if (!IsVerticalMotion && nextVerticalMotion != 0)
            {
                if (nextVerticalMotion == 1)
                {
                    swipeUp = true;
                }
                else
                {
                    swipeDown = true;
                }

                nextVerticalMotion = 0;
            }

            // Starting or reversing an arc resets its clock and takes the current height and
            // camera pitch as the starting point.
            if ((swipeDown && !movingDown) || (swipeUp && !movingUp))    //vertical moving start
            {
                deltaYPosFirstHalf = 0.0f;
                deltaXRotationFirstHalf = 0.0f;
                verticalMotionStartTime = Time.time;
                startingYPos = Person.position.y;
                startingXRotation = personCamera.transform.localRotation.eulerAngles.x;
            }

            // The first half gets the gap back to rest height, so after the altitude is added
            // below it starts at the current height and peaks at rest plus the new altitude; e.g.
            // rest 0, current 2 and down altitude -3 give a delta of -5 from 2, peaking at -3.
            if ((movingUp && swipeDown) || (movingDown && swipeUp))   //vertical moving change direction
            {
                movingUp = false;
                movingDown = false;
                deltaYPosFirstHalf = stationaryYPos - Person.position.y;
                deltaXRotationFirstHalf = startingXRotation - personCamera.transform.localRotation.eulerAngles.x;
            }

            if (swipeDown || swipeUp)
            {
                if (swipeUp && !movingUp)   //moving up
                {
                    movingUp = true;
                    deltaYPosFirstHalf += movingUpAltitude;
                    deltaXRotationFirstHalf += movingUpXRotation;
                    deltaYPosSecondHalf = movingUpAltitude;
                    deltaXRotationSecondHalf = movingUpXRotation;
                    // Arc duration shrinks with SpeedCoefficient; 1 s at coefficient 1.41 lasts
                    // about 0.71 s.
                    verticalMotionTime = movingUpTime / SpeedCoefficient;
                }
                else if (swipeDown && !movingDown)  //moving down
                {
                    movingDown = true;
                    deltaYPosFirstHalf += movingDownAltitude;
                    deltaXRotationFirstHalf += movingDownXRotation;
                    deltaYPosSecondHalf = movingDownAltitude;
                    deltaXRotationSecondHalf = movingDownXRotation;
                    verticalMotionTime = movingDownTime / SpeedCoefficient;
                }
            }
        }

        var swipeRight = inputController.IsInput(InputController.InputType.SwipeRight);
        var swipeLeft = inputController.IsInput(InputController.InputType.SwipeLeft);
		
		if(directInput == DirectionInput.Right)
		{
			swipeRight = true;
			directInput = DirectionInput.Null;
		}
		else
		{
			swipeRight = false;
		}
		
		if(directInput == DirectionInput.Left)
		{
			swipeLeft = true;
			directInput = DirectionInput.Null;
		}
		else
		{
			swipeLeft = false;
		}

        // Right wins when both directions fire in one frame.
        if (swipeRight && CurrentStripe < maxStripe)
        {
            Turn(true);
        }
        else if (swipeLeft && CurrentStripe > minStripe)
        {
            Turn(false);
        }

        // Re-times bend and jump every frame of an arc.
        if (movingUp || movingDown)
        {
            UpAnimationDuration();
        }
    }

    private void UpdateInput_old()
    {
        if (!IsVerticalMotion)
        {
            stationaryYPos = Person.position.y;
        }

        if (!IsRooster)
        {
            var swipeUp = inputController.IsInput(InputController.InputType.SwipeUp);
            var swipeDown = inputController.IsInput(InputController.InputType.SwipeDown);

            if ((swipeUp && movingUp) || (swipeDown && movingDown))
            {
                if (IsVerticalMotion && !IsVerticalMovingFirstHalf)
                {
                    nextVerticalMotion = swipeUp ? 1 : -1;
                }
            }

            if (!IsVerticalMotion && nextVerticalMotion != 0)
            {
                if (nextVerticalMotion == 1)
                {
                    swipeUp = true;
                }
                else
                {
                    swipeDown = true;
                }

                nextVerticalMotion = 0;
            }

            if ((swipeDown && !movingDown) || (swipeUp && !movingUp))    //vertical moving start
            {
                deltaYPosFirstHalf = 0.0f;
                deltaXRotationFirstHalf = 0.0f;
                verticalMotionStartTime = Time.time;
                startingYPos = Person.position.y;
                startingXRotation = personCamera.transform.localRotation.eulerAngles.x;
            }

            if ((movingUp && swipeDown) || (movingDown && swipeUp))   //vertical moving change direction
            {
                movingUp = false;
                movingDown = false;
                deltaYPosFirstHalf = stationaryYPos - Person.position.y;
                deltaXRotationFirstHalf = startingXRotation - personCamera.transform.localRotation.eulerAngles.x;
            }

            if (swipeDown || swipeUp)
            {
                if (swipeUp && !movingUp)   //moving up
                {
                    movingUp = true;
                    deltaYPosFirstHalf += movingUpAltitude;
                    deltaXRotationFirstHalf += movingUpXRotation;
                    deltaYPosSecondHalf = movingUpAltitude;
                    deltaXRotationSecondHalf = movingUpXRotation;
                    verticalMotionTime = movingUpTime / SpeedCoefficient;
                }
                else if (swipeDown && !movingDown)  //moving down
                {
                    movingDown = true;
                    deltaYPosFirstHalf += movingDownAltitude;
                    deltaXRotationFirstHalf += movingDownXRotation;
                    deltaYPosSecondHalf = movingDownAltitude;
                    deltaXRotationSecondHalf = movingDownXRotation;
                    verticalMotionTime = movingDownTime / SpeedCoefficient;
                }
            }
        }

        var swipeRight = inputController.IsInput(InputController.InputType.SwipeRight);
        var swipeLeft = inputController.IsInput(InputController.InputType.SwipeLeft);

        if (swipeRight && CurrentStripe < maxStripe)
        {
            Turn(true);
        }
        else if (swipeLeft && CurrentStripe > minStripe)
        {
            Turn(false);
        }

        if (movingUp && CurrentStripe < maxStripe)
        {
            UpAnimationDuration();
        }
        else if (movingDown && CurrentStripe > minStripe)
        {
            UpAnimationDuration();
        }
    }

    /// <summary>
    /// Moves the lane index at once and tweens the person's X to the new lane over turningTime,
    /// which also sets the left and right animation lengths. turning stays nonzero until the tween
    /// ends, and only then does UpdateMoving snap X to the lane. E.g. asideMovingSpeed 2 at
    /// coefficient 1 gives 0.5 s.
    /// </summary>
    private void Turn(bool right)
    {
        CurrentStripe += right ? 1 : -1;
        turning = right ? 1 : -1;
        turningTime = 1.0f / (asideMovingSpeed * SpeedCoefficient);
        Tools.SetAnimationDuration(CharacterAnimation, "right", turningTime);
        Tools.SetAnimationDuration(CharacterAnimation, "left", turningTime);

        var motion = Motion.AddMotion(Person.gameObject, Motion.MotionType.Position, Motion.BehaviourType.To, Motion.FunctionType.Smooth, 
                                        turningTime, 0.0f, new Vector3(CurrentStripe * stripeWidth, 0.0f, 0.0f), 
                                        Vector3.zero, true, false, false, true, false);

        motion.OnEnd += delegate()
        {
            turning = 0;
        };
    }

    /// <summary>
    /// Jump and bend last one second plus the lane-change time; asideMovingSpeed 4 at coefficient 1
    /// gives 1.25 s. This overwrites turningTime.
    /// </summary>
    private void UpAnimationDuration()
    {
        turningTime = 1.0f + 1.0f / (asideMovingSpeed * SpeedCoefficient);
        Tools.SetAnimationDuration(CharacterAnimation, "bend", turningTime);
        Tools.SetAnimationDuration(CharacterAnimation, "jump", turningTime);
    }

    /// <summary>
    /// Arc state written by UpdateInput and read by UpdateVerticalMoving: the first half rises from
    /// startingYPos by deltaYPosFirstHalf, the second returns toward stationaryYPos using
    /// deltaYPosSecondHalf; pitch follows the same shape.
    /// </summary>
    private float verticalMotionStartTime;
    private float verticalMotionTime;
    private float startingYPos;
    private float startingXRotation;
    private float deltaYPosFirstHalf;
    private float deltaYPosSecondHalf;
    private float deltaXRotationFirstHalf;
    private float deltaXRotationSecondHalf;

    public float bridgeCameraAltitude;
    public float bridgeCameraRotation;
    public int followingCameraSmoothRate;
    private SmoothUnit bridgeCoefficient;

    /// <summary>
    /// Advances along the part's local forward axis by speed times frame time, rebuilds the
    /// following camera from its start pose, then faces the part's forward and yaws by minus
    /// percent times curvature.
    /// </summary>
    private void UpdateMoving()
    {
        transform.localPosition += Vector3.forward * movingSpeed * Time.deltaTime;

        // Fed 0 every frame; the bridge altitude and rotation offsets below scale with its
        // smoothed output.
        bridgeCoefficient.Add(0.0f);

        var smoothCoefficient = bridgeCoefficient.GetSmoothFloat();
        followingCamera.transform.localPosition = followingCameraStartPos + Vector3.up * (bridgeCameraAltitude * smoothCoefficient +
                                                                                          ((IsRooster && IsFlyMode) ? CameraDeltaY : 0));
        followingCamera.transform.localRotation = Quaternion.Euler(followingCameraStartRot + Vector3.right * bridgeCameraRotation * smoothCoefficient);

        transform.LookAt(transform.position + CurrentLookingDirection);

        var rot = new Vector3(0, -CurrentTerrainPartPercent * currTerrainPart.curvature, 0);

        transform.Rotate(rot);

        // Centre is the person's local position shifted 0.5 up and 1.5 back; a person at (2, 0, 0)
        // gives (2, 0.5, -1.5).
        boxCollider.center = Person.transform.localPosition - new Vector3(0, -0.5f, 1.5f);

        UpdateVerticalMoving();

        // lastTerrainPart is read before the getter on the right updates it, so this compares the
        // previous part with the one reached after this frame's move and reports one unit per part
        // entered.
        if (lastTerrainPart.IndexNumber != CurrentTerrainPart.IndexNumber)
        {
            StatsController.Instance.ReportDistance(1);
            if (PlayerVehicle.TheFatDragon == Vehicle)
            {
                StatsController.Instance.ReportDistanceOnDragon(1);
            }
        }
        
        if (turning == 0)
            Person.localPosition = new Vector3(CurrentStripe * stripeWidth, Person.localPosition.y, Person.localPosition.z);
        // The following camera follows the person sideways, scaled by followingCameraCoeficient.
        followingCamera.transform.localPosition = new Vector3(Person.localPosition.x * followingCameraCoeficient, followingCamera.transform.localPosition.y, followingCamera.transform.localPosition.z);
    }

    const float fallVelocityX = 0.5f;
    const float fallVelocityY = 0.0f;
    const float fallVelocityZ = 5.0f;
    private float minFallShifted;
    private float maxFallShifted;
    const float fallTime = 0.5f;
    /// <summary>
    /// Starting velocity for SmoothDamp; its X is negated when falling to the left.
    /// </summary>
    Vector3 fallVelocity = new Vector3(fallVelocityX, fallVelocityY, fallVelocityZ);

    Vector3 fallPosition;
    Vector3 smoothFall;

    bool updateAnimation;

    bool rebirth;
    bool failed;

    public AudioClip rebirthAudio;

    private bool alcoholIsOver = false;
    public bool smashed = false;

    /// <summary>
    /// The first call picks a random side and a target shifted sideways by between MinFallShifted
    /// and MaxFallShifted, at a fixed height and the current Z. Each call then eases the person
    /// toward it over about fallTime seconds and aims the following camera at it. failed is cleared
    /// only by Restart.
    /// </summary>
    void CharacterFallDown()
    {
        if (!failed)
        {
            failed = true;

            if (Tools.RandomBool)
            {
                fallPosition.x = person.transform.position.x + Random.Range(minFallShifted, maxFallShifted);
            }
            else
            {
                fallPosition.x = person.transform.position.x - Random.Range(minFallShifted, maxFallShifted);
                fallVelocity.x *= -1;
            }

            fallPosition.y = 3.75f;
            fallPosition.z = person.transform.position.z;
        }

        if (failed)
        {
            smoothFall.x = Mathf.SmoothDamp(person.transform.position.x, fallPosition.x, ref fallVelocity.x, fallTime);
            smoothFall.y = Mathf.SmoothDamp(person.transform.position.y, fallPosition.y, ref fallVelocity.y, fallTime);
            smoothFall.z = Mathf.SmoothDamp(person.transform.position.z, fallPosition.z, ref fallVelocity.z, fallTime);

            person.transform.position = new Vector3(smoothFall.x, smoothFall.y, smoothFall.z);

            followingCamera.transform.LookAt(person.transform);
        }
    }

    /// <summary>
    /// Must stay strictly between 0 and 1, since the mapping below divides by it and by one minus
    /// it.
    /// </summary>
    public float verticalMovingExtremalShift = 0.5f;

    /// <summary>
    /// Maps the elapsed share of the arc so the apex (0.5) is reached after
    /// verticalMovingExtremalShift of the time. With 0.5 it is the plain fraction; with 0.3, raw
    /// 0.15 gives 0.25, 0.3 gives 0.5 and 0.65 gives 0.75. Raw values past 1 map past 1.
    /// </summary>
    private float VerticalMovingTimeCoefficient
    {
        get
        {
            var coef = (Time.time - verticalMotionStartTime) / verticalMotionTime;

            if (coef < verticalMovingExtremalShift)
            {
                coef *= 0.5f / verticalMovingExtremalShift;
            }
            else
            {
                coef = 0.5f + (coef - verticalMovingExtremalShift) * 0.5f / (1.0f - verticalMovingExtremalShift);
            }

            return coef;
        }
    }

    private bool IsVerticalMovingFirstHalf { get{ return VerticalMovingTimeCoefficient < 0.5f; } }

    /// <summary>
    /// 1 queues an up arc, -1 a down arc, 0 nothing.
    /// </summary>
    private int nextVerticalMotion;

    /// <summary>
    /// Offset is delta times 1 - |2c - 1|^p: 0 at c 0, full delta at c 0.5, 0 at c 1. p is 2 going
    /// up and 3 going down, so a descent stays nearer its extreme; at c 0.25 the factor is 0.75 up
    /// and 0.875 down. Once c reaches 1 the arc ends and height and pitch snap back.
    /// </summary>
    private void UpdateVerticalMoving()
    {
        if (!IsVerticalMotion) return;

        var rotationCur = startingXRotation;
        var posCur = IsVerticalMovingFirstHalf ? startingYPos : stationaryYPos;

        if (VerticalMovingTimeCoefficient < 1.0f)
        {
            if (movingUp)
            {
                posCur += (IsVerticalMovingFirstHalf ? deltaYPosFirstHalf : deltaYPosSecondHalf) *
                            (-Mathf.Pow(Mathf.Abs(2.0f * VerticalMovingTimeCoefficient - 1.0f), 2.0f) + 1.0f);
                rotationCur += (IsVerticalMovingFirstHalf ? deltaXRotationFirstHalf : deltaXRotationSecondHalf) *
							(-Mathf.Pow(Mathf.Abs(2.0f * VerticalMovingTimeCoefficient - 1.0f), 2.0f) + 1.0f);
            }
            else if (movingDown)
            {
                posCur += (IsVerticalMovingFirstHalf ? deltaYPosFirstHalf : deltaYPosSecondHalf) *
                          (-Mathf.Pow(Mathf.Abs(2.0f * VerticalMovingTimeCoefficient - 1.0f), 3.0f) + 1.0f);
                rotationCur += (IsVerticalMovingFirstHalf ? deltaXRotationFirstHalf : deltaXRotationSecondHalf) *
						   (-Mathf.Pow(Mathf.Abs(2.0f * VerticalMovingTimeCoefficient - 1.0f), 3.0f) + 1.0f);
            }

            Person.position = new Vector3(Person.position.x, posCur, Person.position.z);
            personCamera.transform.localRotation = Quaternion.Euler(rotationCur, personCamera.transform.localRotation.eulerAngles.y,
                personCamera.transform.localRotation.eulerAngles.z);
        }
        else
        {
            movingUp = false;
            movingDown = false;

            Person.position = new Vector3(Person.position.x, stationaryYPos, Person.position.z);
            personCamera.transform.localRotation = Quaternion.Euler(startingXRotation, personCamera.transform.localRotation.eulerAngles.y,
                personCamera.transform.localRotation.eulerAngles.z);
        }
    }

    /// <summary>
    /// Backdates the start by twice the duration so the coefficient is past 1 and
    /// UpdateVerticalMoving takes its ending branch at once; it does nothing when no arc runs.
    /// </summary>
    private void StopVerticalMoving()
    {
        verticalMotionStartTime = Time.time - 2.0f * verticalMotionTime;
        UpdateVerticalMoving();
    }

    /// <summary>
    /// Priority is crash, empty alcohol, arc, lane change, then flying. The first two play once and
    /// stop later updates until Restart sets updateAnimation again.
    /// </summary>
    private void UpdateAnimation()
    {
        if (!updateAnimation) return;

        if (smashed)
        {
            CharacterAnimation.CrossFade("fallBoth");
            updateAnimation = false;
        }
        else if (alcoholIsOver)
        {
            CharacterAnimation.CrossFade("fall");
            updateAnimation = false;
        }
        else if (IsVerticalMotion)
        {
            if (movingUp) CharacterAnimation.CrossFade("jump");
            if (movingDown) CharacterAnimation.CrossFade("bend");
        }
        else if (turning != 0)
        {
            CharacterAnimation.CrossFade(turning == 1 ? "right" : "left");
        }
        else
        {
            CharacterAnimation.CrossFade("flying");
        }
    }

    /// <summary>
    /// Ignored if already running. Refills alcohol, clears crash flags and blinks the character for
    /// RebirthTime seconds, during which OnTriggerEnter ignores obstacles.
    /// </summary>
    private void Rebirth()
    {
        if (rebirth) return;

        rebirth = true;
        blink.Blinking = true;
        RefreshAlcohol();
        smashed = false;
        alcoholIsOver = false;
        ShowRebirthEffect();
        var waiter = gameObject.AddComponent<Waiter>();
        waiter.WaitingTime = RebirthTime;
        waiter.OnEnd += delegate()
        {
            rebirth = false;
            blink.Blinking = false;
        };
    }

    private void ShowRebirthEffect()
    {
        var position = Character.FindChild("SpecialEffects").localPosition;
        // Height of the terrain controller's origin in this object's local space, so the effect
        // sits at that level under the character.
        var globalPosY = transform.InverseTransformPoint(TerrainController.Instance.transform.position).y;
        var effect = Instantiate(specialEffects.RebirthEffect) as Transform;
        effect.parent = Character;
        effect.rotation = Quaternion.identity;
        effect.localPosition = new Vector3(position.x, globalPosY, position.z);
    }

    /// <summary>
    /// Each call costs one life: with 2 lives the first call leaves 1 and starts a Rebirth, the
    /// next ends the run. Game over stops all motions on this object and the person, reports the
    /// score, banks bottles and calls GameOver_02.
    /// </summary>
    private void Stop()
    {
        Lives--;
        if (Lives > 0)
        {
            AudioController.PlaySound(rebirthAudio);
            Rebirth();
            return;
        }

        stopped = true;
        Motion.RemoveMotions(gameObject);
        Motion.RemoveMotions(Person.gameObject);

        Debug.Log("Game over!");
        total_all.instance.handle_on_die(StatsController.Instance.Score);
        check_diamond();
        gameController.GameOver_02();
    }
    /// <summary>
    /// Adds this run's bottle count to total_all.your_money and saves it under the login name from
    /// PlayerPrefs followed by _your_money.
    /// </summary>
    private void check_diamond()
    {
        total_all.your_money += StatsController.Instance.BottlesCount;
        PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_money", total_all.your_money);
        PlayerPrefs.Save();
    }
    private void Stop_old()
    {
        Lives--;
        if (Lives > 0)
        {
            AudioController.PlaySound(rebirthAudio);
            Rebirth();
            return;
        }

        stopped = true;
        Motion.RemoveMotions(gameObject);
        Motion.RemoveMotions(Person.gameObject);

        Debug.Log("Game over!");
        gameController.GameOver();
    }

    /// <summary>
    /// Grants GoldenStaff directly, with the same sound and stats report as picking it up.
    /// </summary>
    public void handle_daoju_Magnet()
    {
        AudioController.PlaySound(magnetSound);
        PowerUp.AttachPowerUp(gameObject, PowerUp.PowerUpType.GoldenStaff);
        StatsController.Instance.ReportPowerUpTaken(PowerUp.PowerUpType.GoldenStaff);
    }
    /// <summary>
    /// Grants TigerClaw directly, with the same sound and stats report as picking it up.
    /// </summary>
    public void handle_daoju_Invincible()
    {
        AudioController.PlaySound(tigerPowerSound);
        PowerUp.AttachPowerUp(gameObject, PowerUp.PowerUpType.TigerClaw);
        StatsController.Instance.ReportPowerUpTaken(PowerUp.PowerUpType.TigerClaw);

    }


    void OnGUI()
    {
    }
}
