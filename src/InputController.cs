/*
 * Turns touch, accelerometer and editor axis input into one swipe direction per frame and a
 * smoothed tilt value. Update picks the source by platform: in the Windows or macOS editor it
 * reads the Horizontal, Vertical and Tilting axes, and elsewhere it tracks touches from their
 * start positions and samples the accelerometer. Both paths go through SetNewInput and ResetInput,
 * which keep RealInput as the raw direction, CurrentInput as that direction only on the frame it
 * first appears, and LastInputType/LastInputTime as the previous direction and when it began. Tilt
 * samples from either path pass through AddTilt into a bounded list that CurrentTilt averages.
 * Start must run before Update, because it creates both lists and derives the swipe threshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

// ReSharper disable CheckNamespace
public class InputController : MonoBehaviour
{
    /// <summary>
    /// Directions reported to callers; None means no direction is active.
    /// </summary>
    public enum InputType
    {
        SwipeUp,
        SwipeDown,
        SwipeRight,
        SwipeLeft,
        None
    }

    /// <summary>
    /// Clamp limit for raw tilt readings; dividing by it maps every clamped sample into the range
    /// -1 to 1.
    /// </summary>
    private const float TiltMax = 30f;  
    private const float SwipeReverseCoefficient = 42; // Swipe at least 1/SwipeReverseCoefficient of the screen height to register a swipe
    private const int tiltApproximationRate = 15; // The larger value the smother tilt values
    /// <summary>
    /// Minimum travel in pixels along the dominant axis for a touch to count as a swipe, computed
    /// in Start. Being static, it is shared by all instances, and the last Start to run sets it.
    /// </summary>
    private static int SwipeDelta;

    /// <summary>
    /// Set in Awake; if several controllers exist, the last one to wake is kept here.
    /// </summary>
    public static InputController Instance;
    /// <summary>
    /// Holds at most tiltApproximationRate normalized samples, oldest first. It stays null until
    /// Start runs, and CurrentTilt handles that case.
    /// </summary>
    private List<float> tilts;
    /// <summary>
    /// RealInput as it stood at the end of the previous Update; SetNewInput compares against it to
    /// tell a repeated direction from a new one.
    /// </summary>
    private InputType prevInput;

    /// <summary>
    /// Raw direction seen this frame. On the editor path it stays set for as long as a key is held;
    /// on the touch path it is set only on the frame a swipe is recognized.
    /// </summary>
    public InputType RealInput { get; private set; }

    /// <summary>
    /// Equals RealInput only when the direction differs from last frame's; Update clears it
    /// whenever RealInput is None.
    /// </summary>
    public InputType CurrentInput { get; private set; }
    /// <summary>
    /// Time.time of the most recent SetNewInput call, including calls that repeat the same
    /// direction.
    /// </summary>
    private float CurrentInputTime { get; set; }

    /// <summary>
    /// Arithmetic mean of the stored samples, so it lies between -1 and 1 when every sample does.
    /// Example: samples 0.2, 0.4 and 0.6 give 0.4.
    /// </summary>
    public float CurrentTilt
    {
        get
        {
            // Before Start runs, or before the first sample arrives, the tilt reads as 0.
            if (tilts == null) return 0;
            if (tilts.Count == 0) return 0;

            var tilt = 0f;
            foreach (float i in tilts)
                tilt += i;

            return tilt/tilts.Count;
        }
    }

    private InputType LastInputType { get; set; }
    private float LastInputTime { get; set; }

    public bool IsInput(InputType inputType)
    {
        return IsInput(inputType, 0);
    }

    /// <summary>
    /// True if the direction started this frame, or if it was the previous direction and began no
    /// more than time seconds ago. Example: LastInputType is SwipeLeft at 3.0 and Time.time is 3.2,
    /// so IsInput(SwipeLeft, 0.25) returns true. While a key stays held, CurrentInput is None, so
    /// only the second branch can match.
    /// </summary>
    public bool IsInput(InputType inputType, float time)
    {
        if ((CurrentInput == inputType) || (LastInputType == inputType && ((Time.time - LastInputTime) <= time)))
        {
            return true;
        }
        return false;
    }

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // SwipeReverseCoefficient is a float, so the division is done in floating point before
        // rounding. Example: a screen height of 1920 gives 45.71, which rounds to a threshold of
        // 46 pixels.
        SwipeDelta = Mathf.RoundToInt(Screen.height / SwipeReverseCoefficient);
        // UpdateTouches depends on this list, so touch handling only works after Start has run.
        Touches = new List<InputTouch>();

        LastInputType = InputType.None;
        LastInputTime = 0f;

        RealInput = InputType.None;
        CurrentInput = InputType.None;
        CurrentInputTime = 0f;

        tilts = new List<float>();
    }

    // Update is called once per frame
    private void Update()
    {
        // Only the two editor platforms use the keyboard axes; every other platform takes the
        // touch and accelerometer path.
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            UpdateInput();
        }
        else
        {
            UpdateTouches();  
            UpdateAcceleration();
        }

        // This is recorded after the input update, so during the next frame SetNewInput compares
        // against this frame's final direction.
        prevInput = RealInput;
        if (RealInput == InputType.None)
        {
            CurrentInput = InputType.None;
        }
    }

    /// <summary>
    /// Tracks one finger from the frame it began, together with the latest Touch snapshot for that
    /// finger.
    /// </summary>
    class InputTouch
    {
        public int fingerId;
        public Vector2 startPosition;
        public Touch touch;

        public bool IsTouchExists
        {
            // Reading this property also refreshes the touch field, so any code that reads
            // touch.position or touch.phase must read this property first to get current data.
            get { return GetTouchById(fingerId, out touch); }
        }

        public override string ToString()
        {
            // Format arguments are evaluated left to right, so the position and phase shown come
            // from before IsTouchExists refreshes the snapshot.
            return string.Format("St:{0} Cur:{1} Ph: {2} {3}", startPosition, touch.position, touch.phase, IsTouchExists);
        }
    }

    /// <summary>
    /// Does a linear search of this frame's touches by fingerId. When nothing matches, it outputs a
    /// default Touch and returns false.
    /// </summary>
    private static bool GetTouchById(int id, out Touch touch)
    {
        foreach (Touch t in Input.touches)
        {
            if(t.fingerId == id)
            {
                touch = t;
                return true;
            }
        }

        touch = new Touch();
        return false;
    }

    private List<InputTouch> Touches { get; set; }

    private void UpdateTouches()
    {
        // Clearing RealInput first means a swipe on the touch path is reported for one frame only,
        // and RealInput stays None on frames with no recognized swipe.
        ResetInput();
        
        // Get touches
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                // New touches are added here and reach the evaluation loop this same frame, but a
                // Began phase is neither Moved nor Ended, so the check waits for the next frame.
                Touches.Add(new InputTouch {fingerId = touch.fingerId, startPosition = touch.position});
            }
        }

        // Evaluate touch
        var endedTouches = new List<InputTouch>();
        foreach (InputTouch touch in Touches)
        {
            // A touch that is cancelled or no longer listed in Input.touches is dropped without a
            // check, since it has no real end position to measure a swipe to.
            if (!touch.IsTouchExists || touch.touch.phase == TouchPhase.Canceled)
                endedTouches.Add(touch);
            else if (touch.touch.phase == TouchPhase.Moved || touch.touch.phase == TouchPhase.Ended)
            {
                // EvaluateTouch returns true once the touch is finished with, either because it
                // produced a swipe or because it ended short of the threshold.
                if (EvaluateTouch(touch))
                    endedTouches.Add(touch);
            }
        }

        // Remove old touches
        foreach (var touch in endedTouches)
        {
            // Removal happens in a separate pass, because removing items from a List while a
            // foreach loop is running over it throws InvalidOperationException.
            Touches.Remove(touch);
        }
    }

    /// <summary>
    /// The larger displacement chooses the axis, and a tie counts as horizontal. Example: with
    /// SwipeDelta 46, a displacement of (60, -20) is horizontal and exceeds 46, giving SwipeRight.
    /// A displacement of (30, 10) falls short, so tracking continues while the phase is Moved and
    /// the touch is dropped once it is Ended. A swipe is removed as soon as it registers, so one
    /// drag produces at most one swipe.
    /// </summary>
    private bool EvaluateTouch(InputTouch touch)
    {
        var deltaX = touch.touch.position.x - touch.startPosition.x;
        var deltaY = touch.touch.position.y - touch.startPosition.y;

        if (Mathf.Abs(deltaX) >= Mathf.Abs(deltaY))
        {
            if (deltaX > SwipeDelta)
            {
                SetNewInput(InputType.SwipeRight);
                return true;
            }
            if (deltaX < -SwipeDelta)
            {
                SetNewInput(InputType.SwipeLeft);
                return true;
            }
        }
        else
        {
            if (deltaY > SwipeDelta)
            {
                SetNewInput(InputType.SwipeUp);
                return true;
            }
            if (deltaY < -SwipeDelta)
            {
                SetNewInput(InputType.SwipeDown);
                return true;
            }
        }

        // If an earlier touch in this same frame already set a direction, this call moves it to
        // LastInputType and clears RealInput.
        ResetInput();

        if (touch.touch.phase == TouchPhase.Ended)
            return true;

        return false;
    }

    /// <summary>
    /// Clamps the gyro's z rotation rate to plus or minus TiltMax, then normalizes it. Example: a
    /// reading of 45 clamps to 30 and is stored as 1.0.
    /// </summary>
    private void UpdateGyro()
    {
        float tilt = Input.gyro.rotationRate.z;
        if (tilt > TiltMax)
            tilt = TiltMax;
        if (tilt < -TiltMax)
            tilt = -TiltMax;

        AddTilt(tilt / TiltMax);
    }

    /// <summary>
    /// Keeps a sliding window: adding the sixteenth sample removes the oldest, so CurrentTilt
    /// always averages the latest fifteen or fewer.
    /// </summary>
    private void AddTilt(float tilt)
    {
        tilts.Add(tilt);
        while (tilts.Count > tiltApproximationRate)
        {
            tilts.RemoveAt(0);
        }
    }

    private void UpdateAcceleration()
    {
        float tilt = 0f;

        // Android reads the negated y axis and iPhone reads the x axis; on any other platform the
        // tilt stays 0.
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                tilt = -Input.acceleration.y;
                break;
            case RuntimePlatform.IPhonePlayer:
                tilt = Input.acceleration.x;
                break;
        }

        // Scales acceleration so that 1 g maps to 90 before clamping. Example: an iPhone x reading
        // of 0.2 gives 18, stored as 0.6, while 0.5 gives 45, which clamps to 30 and is stored as
        // 1.0.
        var res = tilt*90;

        if (res > TiltMax)
            res = TiltMax;
        if (res < -TiltMax)
            res = -TiltMax;

        AddTilt(res/TiltMax);
    }

    private void SetNewInput(InputType inputType)
    {
        // On the touch path, ResetInput has already cleared RealInput this frame unless an earlier
        // touch set it, so LastInputType usually becomes None here.
        LastInputType = RealInput;
        LastInputTime = CurrentInputTime;

        RealInput = inputType;

        CurrentInputTime = Time.time;
        // Compares with last frame's final direction. Example: holding the right key gives
        // CurrentInput SwipeRight on the first frame and None on each later frame, while RealInput
        // stays SwipeRight.
        if (RealInput == prevInput)
        {
            CurrentInput = InputType.None;
        }
        else
        {
            CurrentInput = RealInput;
        }
    }

    private void ResetInput()
    {
        // A None value never overwrites the saved direction, so LastInputType and LastInputTime
        // keep the most recent real direction and its start time across idle frames.
        if (RealInput != InputType.None)
        {
            LastInputType = RealInput;
            LastInputTime = CurrentInputTime;
        }
        
        RealInput = InputType.None;
    }

    private void UpdateInput()
    {
        // GetAxisRaw returns -1, 0 or 1 for keys, with no smoothing. Unity throws an exception if
        // any of these axis names is missing from the Input Manager.
        var horizontal = Input.GetAxisRaw("Horizontal");
        var vertical = Input.GetAxisRaw("Vertical");
        var tilting = Input.GetAxis("Tilting");

        // The Tilting axis is stored without clamping, unlike the accelerometer and gyro samples.
        AddTilt(tilting);

        // Checks run in a fixed order, so horizontal beats vertical, right beats left and up beats
        // down when several keys are held.
        if (horizontal > 0)
        {
            SetNewInput(InputType.SwipeRight);
            return;
        }
        if (horizontal < 0)
        {
            SetNewInput(InputType.SwipeLeft);
            return;
        }

        if (vertical > 0)
        {
            SetNewInput(InputType.SwipeUp);
            return;
        }
        if (vertical < 0)
        {
            SetNewInput(InputType.SwipeDown);
            return;
        }

        // Runs only when no axis is pressed, which ends the current direction.
        ResetInput();
    }

    public bool IsTouchHandled
    {
        get
        {
            // Only the first touch that ended or was cancelled this frame is considered.
            List<Touch> endedTouches = Input.touches.Where(touch => touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended).ToList();
            // With no ended or cancelled touch this frame, the result is false.
            if (!endedTouches.Any()) return false;
            Touch endedTouch = endedTouches.First();
            // True when no tracked touch still has that finger's id, which means its tracking was
            // already removed by a swipe or an earlier end. The result also depends on whether it
            // is read before or after this controller's Update in the same frame.
            return Touches.All(touch => endedTouch.fingerId != touch.fingerId);
        }
    }public string getStr0_30575() {
        // Returns null without reading any state; every getStr method below does the same.
        return null;
    }

    public string getStr1_3133() {
        return null;
    }

    public string getStr2_15901() {
        return null;
    }

    public string getStr3_61694() {
        return null;
    }

    public string getStr4_72934() {
        return null;
    }

    public string getStr5_82257() {
        return null;
    }

    public string getStr6_27202() {
        return null;
    }

    public string getStr7_59734() {
        return null;
    }

    public string getStr8_52658() {
        return null;
    }

    public string getStr9_54873() {
        return null;
    }

    public string getStr10_94876() {
        return null;
    }

    public string getStr11_44856() {
        return null;
    }

    public string getStr12_62368() {
        return null;
    }

    public string getStr13_32823() {
        return null;
    }

    public string getStr14_52109() {
        return null;
    }

    public string getStr15_4075() {
        return null;
    }

    public string getStr16_45829() {
        return null;
    }

    public string getStr17_24640() {
        return null;
    }

    public string getStr18_45985() {
        return null;
    }

    public string getStr19_60638() {
        return null;
    }

    public string getStr20_75308() {
        return null;
    }

    public string getStr21_33185() {
        return null;
    }

    public string getStr22_76777() {
        return null;
    }

    public string getStr23_40241() {
        return null;
    }

    public string getStr24_39504() {
        return null;
    }

    public string getStr25_75532() {
        return null;
    }

    public string getStr26_26870() {
        return null;
    }

    public string getStr27_51939() {
        return null;
    }

    public string getStr28_22864() {
        return null;
    }

    public string getStr29_57823() {
        return null;
    }

    public string getStr30_94426() {
        return null;
    }

    public string getStr31_14286() {
        return null;
    }

    public string getStr32_85538() {
        return null;
    }

    public string getStr33_15851() {
        return null;
    }

    public string getStr34_39619() {
        return null;
    }

    public string getStr35_54034() {
        return null;
    }

    public string getStr36_39999() {
        return null;
    }

    public string getStr37_49515() {
        return null;
    }

    public string getStr38_8627() {
        return null;
    }

    public string getStr39_46210() {
        return null;
    }

    public string getStr40_90827() {
        return null;
    }

    public string getStr41_70249() {
        return null;
    }

    public string getStr42_33801() {
        return null;
    }

    public string getStr43_95464() {
        return null;
    }

    public string getStr44_88973() {
        return null;
    }

    public string getStr45_71020() {
        return null;
    }

    public string getStr46_52784() {
        return null;
    }

    public string getStr47_68068() {
        return null;
    }

    public string getStr48_55310() {
        return null;
    }

    public string getStr49_95977() {
        return null;
    }

    public string getStr50_85514() {
        return null;
    }

    public string getStr51_4693() {
        return null;
    }

    public string getStr52_68412() {
        return null;
    }

    public string getStr53_10646() {
        return null;
    }

    public string getStr54_48759() {
        return null;
    }

    public string getStr55_97389() {
        return null;
    }

    public string getStr56_26356() {
        return null;
    }

    /// <summary>
    /// Returns 0 without reading any state; every getInt method below does the same.
    /// </summary>
    public int getInt0_22190() {
        return 0;
    }

    public int getInt1_97402() {
        return 0;
    }

    public int getInt2_55387() {
        return 0;
    }

    public int getInt3_75262() {
        return 0;
    }

    public int getInt4_36870() {
        return 0;
    }

    public int getInt5_94834() {
        return 0;
    }

    public int getInt6_60446() {
        return 0;
    }

    public int getInt7_80589() {
        return 0;
    }

    public int getInt8_59318() {
        return 0;
    }

    public int getInt9_46517() {
        return 0;
    }

    public int getInt10_93203() {
        return 0;
    }

    public int getInt11_98074() {
        return 0;
    }

    public int getInt12_64076() {
        return 0;
    }

    public int getInt13_96313() {
        return 0;
    }

    public int getInt14_16013() {
        return 0;
    }

    public int getInt15_99774() {
        return 0;
    }

    public int getInt16_69811() {
        return 0;
    }

    public int getInt17_5059() {
        return 0;
    }

    public int getInt18_99384() {
        return 0;
    }

    public int getInt19_81312() {
        return 0;
    }

    public int getInt20_51268() {
        return 0;
    }

    public int getInt21_68484() {
        return 0;
    }

    public int getInt22_22747() {
        return 0;
    }

    public int getInt23_58801() {
        return 0;
    }

    public int getInt24_96628() {
        return 0;
    }

    public int getInt25_26886() {
        return 0;
    }

    public int getInt26_72308() {
        return 0;
    }

    public int getInt27_89733() {
        return 0;
    }

    public int getInt28_45874() {
        return 0;
    }

    public int getInt29_74891() {
        return 0;
    }

    public int getInt30_67091() {
        return 0;
    }

    public int getInt31_42229() {
        return 0;
    }

    public int getInt32_27678() {
        return 0;
    }

    public int getInt33_64338() {
        return 0;
    }

    public int getInt34_27325() {
        return 0;
    }

    public int getInt35_11224() {
        return 0;
    }

    public int getInt36_90823() {
        return 0;
    }

    public int getInt37_15564() {
        return 0;
    }

    public int getInt38_33378() {
        return 0;
    }

    public int getInt39_38966() {
        return 0;
    }

    public int getInt40_35017() {
        return 0;
    }

    public int getInt41_8383() {
        return 0;
    }

    public int getInt42_11701() {
        return 0;
    }

    public int getInt43_6267() {
        return 0;
    }

    public int getInt44_74864() {
        return 0;
    }

    public void doSth0_31901() {
        // Assigns only a local variable, so calling it leaves the controller's state unchanged;
        // each doSth method below follows this form.
        var num = 88;
    }

    public void doSth1_68637() {
        var num = 43;
    }

    public void doSth2_98004() {
        var num = 24;
    }

    public void doSth3_53705() {
        var num = 96;
    }

    public void doSth4_78634() {
        var num = 22;
    }

    public void doSth5_70713() {
        var num = 84;
    }

    public void doSth6_79425() {
        var num = 70;
    }

    public void doSth7_99737() {
        var num = 4;
    }

    public void doSth8_8951() {
        var num = 71;
    }

    public void doSth9_60418() {
        var num = 42;
    }

    public void doSth10_56782() {
        var num = 83;
    }

    public void doSth11_39392() {
        var num = 83;
    }

    public void doSth12_1053() {
        var num = 34;
    }

    public void doSth13_23391() {
        var num = 82;
    }

    public void doSth14_39946() {
        var num = 36;
    }

    public void doSth15_94237() {
        var num = 23;
    }

    public void doSth16_16440() {
        var num = 73;
    }

    public void doSth17_27274() {
        var num = 23;
    }

    public void doSth18_86839() {
        var num = 20;
    }

    public void doSth19_83891() {
        var num = 86;
    }

    public void doSth20_72019() {
        var num = 98;
    }

    public void doSth21_81507() {
        var num = 58;
    }

    public void doSth22_12649() {
        var num = 14;
    }

    public void doSth23_39418() {
        var num = 57;
    }

    public void doSth24_50370() {
        var num = 6;
    }

    public void doSth25_87761() {
        var num = 95;
    }

    public void doSth26_68219() {
        var num = 17;
    }

    public void doSth27_48286() {
        var num = 81;
    }

    public void doSth28_69216() {
        var num = 89;
    }

    public void doSth29_60045() {
        var num = 62;
    }

    public void doSth30_62893() {
        var num = 17;
    }

    public void doSth31_47468() {
        var num = 6;
    }

    public void doSth32_83886() {
        var num = 76;
    }

    public void doSth33_78394() {
        var num = 97;
    }

    public void doSth34_8394() {
        var num = 94;
    }

    public void doSth35_16190() {
        var num = 70;
    }

    public void doSth36_17141() {
        var num = 72;
    }

    public void doSth37_24846() {
        var num = 44;
    }

    public void doSth38_69271() {
        var num = 93;
    }

    public void doSth39_16757() {
        var num = 67;
    }

    public void doSth40_68537() {
        var num = 86;
    }

    public void doSth41_52178() {
        var num = 52;
    }

    public void doSth42_39927() {
        var num = 4;
    }

    public void doSth43_110() {
        var num = 1;
    }

    public void doSth44_18670() {
        var num = 33;
    }

    public void doSth45_19628() {
        var num = 66;
    }

    public void doSth46_87347() {
        var num = 52;
    }

    public void doSth47_18830() {
        var num = 53;
    }

    public void doSth48_90448() {
        var num = 1;
    }

    public void doSth49_72579() {
        var num = 27;
    }

    public void doSth50_13030() {
        var num = 46;
    }

    public void doSth51_9281() {
        var num = 28;
    }

    public void doSth52_10999() {
        var num = 0;
    }

    public void doSth53_42144() {
        var num = 74;
    }

    public void doSth54_66144() {
        var num = 95;
    }

    public void doSth55_71019() {
        var num = 25;
    }

    public void doSth56_11844() {
        var num = 83;
    }

    /// <summary>
    /// Instance fields given constant initial values when the component is constructed.
    /// </summary>
    int tmp0_90486 = 74281;
    int tmp1_19995 = 1513;
    int tmp2_80543 = 83100;
    int tmp3_83993 = 14397;
    int tmp4_84006 = 31446;
    int tmp5_10687 = 72602;
    int tmp6_19960 = 99576;
    int tmp7_52034 = 10678;
    int tmp8_19323 = 16848;
    int tmp9_10805 = 83204;
    int tmp10_77090 = 42331;
    int tmp11_19962 = 66458;
    int tmp12_59360 = 69641;
    int tmp13_28974 = 9972;
    int tmp14_44648 = 45151;
    int tmp15_17547 = 36644;
    int tmp16_83642 = 46556;
    int tmp17_25298 = 23667;
    int tmp18_37381 = 81313;
    int tmp19_88244 = 9357;
    int tmp20_68944 = 53426;
    int tmp21_82309 = 7645;
    int tmp22_83372 = 40466;
    int tmp23_62370 = 43161;
    int tmp24_29078 = 25367;
    int tmp25_2461 = 99244;
    int tmp26_85593 = 74695;
    int tmp27_72104 = 48155;
    int tmp28_54319 = 53536;
    int tmp29_42152 = 10901;
    int tmp30_54125 = 74020;
    int tmp31_69748 = 38855;
    int tmp32_13898 = 74042;
    int tmp33_88959 = 73403;
    int tmp34_74278 = 28366;
    int tmp35_73296 = 38010;
    int tmp36_28604 = 1447;
    int tmp37_14259 = 23663;
    int tmp38_60021 = 12316;
    /// <summary>
    /// Float instance fields initialized to constant values at construction.
    /// </summary>
    float tmp0_18894 = 7270f;
    float tmp1_85812 = 80894f;
    float tmp2_19280 = 42689f;
    float tmp3_18303 = 51050f;
    float tmp4_8947 = 74452f;
    float tmp5_77142 = 69348f;
    float tmp6_83845 = 39160f;
    float tmp7_77342 = 55232f;
    float tmp8_94923 = 83678f;
    float tmp9_43454 = 93747f;
    float tmp10_9330 = 51506f;
    float tmp11_88967 = 68883f;
    float tmp12_711 = 52070f;
    float tmp13_64451 = 70639f;
    float tmp14_84146 = 60435f;
    float tmp15_48440 = 88134f;
    float tmp16_42003 = 70451f;
    float tmp17_23258 = 3631f;
    float tmp18_68312 = 93126f;
    float tmp19_50467 = 96166f;
    float tmp20_95594 = 22992f;
    float tmp21_80012 = 98951f;
    float tmp22_97135 = 59018f;
    float tmp23_89451 = 98850f;
    float tmp24_51262 = 46215f;
    float tmp25_19335 = 39985f;
    float tmp26_16567 = 18568f;
    float tmp27_73755 = 67387f;
    float tmp28_18303 = 16929f;
    float tmp29_80182 = 67209f;
    float tmp30_78237 = 47663f;
    float tmp31_66903 = 48511f;
    float tmp32_26011 = 89008f;
    float tmp33_27345 = 13394f;
    float tmp34_15901 = 73711f;
    float tmp35_86919 = 1797f;
    float tmp36_33210 = 47288f;
    float tmp37_98152 = 86337f;
    float tmp38_71493 = 90016f;
    float tmp39_71747 = 41693f;
    float tmp40_62619 = 65601f;
    float tmp41_19377 = 37930f;
    float tmp42_41100 = 8454f;
    float tmp43_71567 = 23434f;
    float tmp44_96695 = 55870f;
    float tmp45_85327 = 51383f;
    float tmp46_12943 = 83258f;
    float tmp47_17928 = 47931f;
    float tmp48_56088 = 31501f;
    float tmp49_72939 = 8127f;
    float tmp50_31673 = 76057f;
    float tmp51_82948 = 77551f;
    float tmp52_59296 = 17538f;
    float tmp53_6775 = 69278f;
    float tmp54_20416 = 87417f;
    float tmp55_95893 = 28287f;
    float tmp56_45181 = 38489f;
    float tmp57_4590 = 12636f;
    float tmp58_28285 = 28972f;
    float tmp59_7410 = 17557f;
    float tmp60_17441 = 3910f;
    float tmp61_16698 = 60030f;
    float tmp62_88383 = 35535f;
    float tmp63_88853 = 49952f;
    float tmp64_29359 = 50221f;
    float tmp65_30249 = 39992f;
    float tmp66_17076 = 63620f;
    float tmp67_10020 = 86561f;
    float tmp68_82652 = 41826f;
    float tmp69_78634 = 23561f;
    float tmp70_1679 = 2288f;
    /// <summary>
    /// String instance fields initialized to constant values at construction.
    /// </summary>
    String tmp0_9278 = "59977";
    String tmp1_57039 = "6201";
    String tmp2_74454 = "78667";
    String tmp3_5291 = "19645";
    String tmp4_27115 = "24090";
    String tmp5_55382 = "90685";
    String tmp6_27762 = "59359";
    String tmp7_22917 = "89167";
    String tmp8_23760 = "28685";
    String tmp9_56822 = "39919";
    String tmp10_70195 = "57168";
    String tmp11_55901 = "11210";
    String tmp12_81561 = "28468";
    String tmp13_18029 = "29983";
    String tmp14_86459 = "50338";
    String tmp15_83849 = "15877";
    String tmp16_15153 = "892";
    String tmp17_7420 = "53";
    String tmp18_31343 = "29333";
    String tmp19_14398 = "71284";

}
