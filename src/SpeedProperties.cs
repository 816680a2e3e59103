/*
 * Holds tunable settings for forward speed, obstacle and double-stripe frequency, up/down moves
 * and camera offset as inspector fields, and publishes one component through a static Instance.
 * Nothing in this class reads the values, and Start and Update do nothing.
 */
using UnityEngine;

public class SpeedProperties : MonoBehaviour {

    public float forwardMinMovingSpeed;

    public float forwardMaxMovingSpeed;

    public float speedIncreasingTime;

    public float obstaclesFreqFrequence;

    public float obstaclesFreqMin;

    public float obstaclesFreqMax;

    public float obstaclesFreqChangeCoefficient;

    public float doubleStripeFreqFrequence;

    public float doubleStripeFreqMin;

    public float doubleStripeFreqMax;

    public float doubleStripeFreqChangeCoefficient;

    public float movingUpTime;

    public float movingDownTime;

    public float movingUpAltitude;

    public float movingDownAltitude;

    public float movingUpXRotation;

    public float movingDownXRotation;

    public float cameraDeltaY;

    public Transform CameraTransform;

    public Transform PersonTransform;
    
    /// <summary>
    /// Assigned in Awake, so other scripts can read it from their own Start onward; if several
    /// components exist, the last one to awake is kept.
    /// </summary>
    public static SpeedProperties Instance { get; private set; }

    void Awake() 
    {
        Instance = this;
    }
    
    // Our initialization
    void Start() {
        
    }
    
    // Called every frame
    void Update()
    {
    }
}
