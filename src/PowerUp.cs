/*
 * Times a power-up attached to a GameObject as a component, fires OnEnd and removes itself once
 * its duration has passed. The static helpers find, attach, restart and remove these components by
 * type, and attaching reuses an existing component of the same type. Durations are read from
 * PlayerPrefs under a key built from the type name, falling back to column 0 of the table, and
 * setting a level copies that table entry into PlayerPrefs.
 */
using UnityEngine;
using System.Linq;

public class PowerUp : MonoBehaviour {
    public enum PowerUpType { GoldenStaff, WormHole, WineBooster, TigerClaw, None }
    /// <summary>
    /// Rows follow PowerUpType order and columns are levels 0 to 5.
    /// </summary>
    private static readonly float[,] DurationArray =
    {
        { 25, 25, 25, 25, 25, 25},
        { 10, 10, 10, 10, 10, 10 },
        { 10, 10, 10, 10, 10, 10 },
        { 20, 20, 20, 20, 20, 20 }
    };
    public PowerUpType powerUpType;
    public float duration;
    private float startTime;
    public delegate void PowerUpEventsHandler();
    public event PowerUpEventsHandler OnEnd;

    private static readonly string PowerUpDurationPrefix = "PowerUpDurationTime"; 

    private void Start() {
        startTime = Time.time;
    }

    private void Update()
    {
        if (IsEnded)
        {
            End();
        }
    }

    private void End()
    {
        if (OnEnd != null)
        {
            OnEnd();
        }
        // Destroys only this component, not the GameObject.
        Destroy(this);
    }

    private bool IsEnded
    {
        get { return Time.time > startTime + duration; }
    }

    public float Progress
    {
        // Fraction of the duration used so far, e.g. 4 seconds into a 10-second power-up gives
        // 0.4.
        get { return (Time.time - startTime)/duration; }
    }

    private static PowerUp GetPowerUp(GameObject gObj, PowerUpType type)
    {
        var allPowerUps = gObj.GetComponents<PowerUp>();
        return allPowerUps.FirstOrDefault(candidate => candidate.powerUpType == type);
    }

    public static bool IsPowerUpAttached(GameObject gObj, PowerUpType type)
    {
        if (GetPowerUp(gObj, type) != null)
        {
            return true;
        }
        return false;
    }

    public static float AttachPowerUp(GameObject gObj, PowerUpType type, PowerUpEventsHandler onEnd = null)
    {
        // The stored duration is scaled by Time.timeScale, e.g. 10 at timeScale 2 gives 20, and
        // the same product is returned to the caller.
        var powerUp = AttachPowerUp(gObj, type, GetPowerUpDurationTimeForPowerUpType(type) *  Time.timeScale);
        // Assigning replaces any earlier handler, so re-attaching drops the old callback and a
        // null argument clears it.
        powerUp.OnEnd = onEnd;
        return GetPowerUpDurationTimeForPowerUpType(type) *  Time.timeScale;
    }

    private static PowerUp AttachPowerUp(GameObject gObj, PowerUpType type, float duration)
    {
        var newPowerUp = GetPowerUp(gObj, type);
        if(newPowerUp != null)
        {
            // A repeated attach restarts the timer instead of adding a second component, while a
            // new component sets startTime in its own Start.
            newPowerUp.startTime = Time.time;
        }
        else
        {
            newPowerUp = gObj.AddComponent<PowerUp>();
            newPowerUp.powerUpType = type;
        }
        newPowerUp.duration = duration;
        return newPowerUp;
    }

    public static void UnattachPowerUp(GameObject gObj, PowerUpType type)
    {
        var powerUp = GetPowerUp(gObj, type);
        Destroy(powerUp);
    }

    public static void UnattachPowerUps(GameObject gObj)
    {
        var powerUps = gObj.GetComponents<PowerUp>();
        foreach (var powerUp in powerUps)
        {
            Destroy(powerUp);
        }
    }

    

    public static float GetPowerUpDurationTimeForPowerUpType(PowerUpType type)
    {
        // Gives keys such as "WormHolePowerUpDurationTime".
        var key = string.Format("{0}{1}", type, PowerUpDurationPrefix);
        return PlayerPrefs.GetFloat(key, DurationArray[(int)type, 0]);
    }

    public static void SetPowerUpDurationTimeForPowerUpType(PowerUpType type, int level)
    {
        // Levels above 5 are ignored and leave the stored value unchanged.
        if (level <= 5)
        {
            var key = string.Format("{0}{1}", type, PowerUpDurationPrefix);
            PlayerPrefs.SetFloat(key, DurationArray[(int)type, level]);
        }
    }
}
