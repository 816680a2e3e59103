/*
 * Tags a spawned track piece with its kind, vertical placement, lane width and dodge direction,
 * and provides static checks that classify a GameObject by the Type on its Obstacle component,
 * either as an obstacle or as a power-up. ObstacleRecursively climbs the transform hierarchy to
 * find the owning obstacle. InitObstacle needs Stripe, Height and, for aside arcs, FreeStripes set
 * beforehand; it places the object in its parent's local space from PersonController settings,
 * then applies per-type setup to child models or controllers.
 */
using System.Collections.Generic;
using UnityEngine;

public class Obstacle : MonoBehaviour{

    public enum ObstacleType{
        Obstacle,
        Arc,
        Dragon,
        DragonRight,
        DragonLeft,
        Portal,
        Alcohol,
        Claw,
        Bonus,
        Bridge,
        WineBooster,
        GoldenStaff,
        ArcLanterns,
        DragonsFire,
        PortalEnd,
        ArcLeft,
        ArcMiddle,
        ArcRight
    }

    public enum ObstaclePosition{
        OnGround,
        CharacterLevel
    }

    public enum ObstacleWidth{
        OneStripe,
        AllStripes
    }

	public enum ObstacleAvoidWay {
		Aside,
        Up,
        Down,
        UpDown,
        None
    }

    public ObstacleType Type;
    public ObstaclePosition Position;
    public ObstacleWidth Width;
    public ObstacleAvoidWay AvoidWay;

    public float lenght;
    public float Frequency;

    public List<BuildingsController.Environment.EnvironmentType> environmentTypes;

    /// <summary>
    /// Lane offset that InitObstacle multiplies by the person's stripe width; the Dragon case
    /// rounds it and expects -1, 0 or 1.
    /// </summary>
    public float Stripe { get; set; }
    /// <summary>
    /// Signed level count: positive values scale by movingUpAltitude and others by the magnitude of
    /// movingDownAltitude, so 2 with an altitude of 3 gives y = 6 before any character-level
    /// offset.
    /// </summary>
    public float Height { get; set; }
    /// <summary>
    /// Lanes left open; an aside Arc reads only the first entry, and Dragon rebuilds the list as
    /// the two lanes it does not occupy.
    /// </summary>
    public List<int> FreeStripes { get; set; }

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

    public int IndexNumber
    {
        get
        {
            // Reads the parent transform directly, and returns -1 when that parent carries no
            // TerrainPart.
            TerrainPart terrain = transform.parent.GetComponent<TerrainPart>();
            if(terrain != null)
                return terrain.IndexNumber;
            return -1;
        }
    }

    public static bool IsObstacleRecursively(GameObject gObj)
    {
        return ObstacleRecursively(gObj) != null;
    }

    /// <summary>
    /// Tests the object, then each ancestor in turn, and returns the first Obstacle whose type is
    /// in the obstacle group; the climb ends with null at an object that has no parent, before that
    /// object itself is tested.
    /// </summary>
    public static Obstacle ObstacleRecursively(GameObject gObj)
    {
        if (gObj.transform.parent == null)
        {
            return null;
        }
        else if (Obstacle.IsObstacle(gObj))
        {
            return ((Obstacle) gObj.GetComponent("Obstacle"));
        }
        return ObstacleRecursively(gObj.transform.parent.gameObject);
    }

    public static bool IsObstacleType(ObstacleType type) {
        // Alcohol, Bonus, PortalEnd and the power-up kinds return false here.
        return type == ObstacleType.Obstacle
			|| type == ObstacleType.Arc
			|| type == ObstacleType.ArcLeft
			|| type == ObstacleType.ArcRight
			|| type == ObstacleType.ArcMiddle
			|| type == ObstacleType.Dragon
			|| type == ObstacleType.DragonRight
			|| type == ObstacleType.DragonLeft
			|| type == ObstacleType.Bridge
			|| type == ObstacleType.ArcLanterns
			|| type == ObstacleType.DragonsFire;
    }

    public static bool IsObstacle(GameObject gObj)
    {
        Obstacle o = gObj.GetComponent<Obstacle>();
        if (o == null)
        {
			return false;
		}

        return IsObstacleType(o.Type);
    }

    public static bool IsPowerUpType(ObstacleType type) {
        return type == ObstacleType.Claw
               || type == ObstacleType.Portal
               || type == ObstacleType.WineBooster
               || type == ObstacleType.GoldenStaff;
    }

    public static bool IsPowerUp(GameObject gObj) {
        ObstacleType type = gObj.GetComponent<Obstacle>().Type;
        return IsPowerUpType(type);
    }

    /// <summary>
    /// Exact-match test behind the named helpers below; an object without an Obstacle component
    /// counts as no match.
    /// </summary>
    private static bool IsObstacleType(GameObject gObj, ObstacleType type)
    {
		Obstacle o = gObj.GetComponent<Obstacle>();

		if (o == null)
        {
			return false;
		}

		return o.Type == type;
	}

	public static bool IsAlcohol(GameObject gObj)
    {
        return Obstacle.IsObstacleType(gObj, Obstacle.ObstacleType.Alcohol);
	}

	public static bool IsPortal(GameObject gObj)
    {
        return Obstacle.IsObstacleType(gObj, Obstacle.ObstacleType.Portal);
	}

	public static bool IsWineBooster(GameObject gObj)
    {
        return Obstacle.IsObstacleType(gObj, Obstacle.ObstacleType.WineBooster);
    }

    public static bool IsGoldenStaff(GameObject gObj)
    {
        return Obstacle.IsObstacleType(gObj, Obstacle.ObstacleType.GoldenStaff);
    }

	public static bool IsClaw(GameObject gObj)
    {
		return Obstacle.IsObstacleType(gObj, Obstacle.ObstacleType.Claw);
	}

    private float DragonAsideDefaultMovingSpeed
    {
        // Scales a base sideways speed of 20 by the minimum forward speed over 40, so a minimum of
        // 40 gives 20 and a minimum of 60 gives 30.
        get { return 20 * (PersonController.Instance.forwardMinMovingSpeed/ 40f); }
    }

    public void InitObstacle(object initObject) {
        // x comes from the lane and y from Height times the up or down altitude, plus, for
        // character-level pieces, the person's stationary height converted into the parent's local
        // space; in a wormhole, alcohol uses height 0, so only that offset remains.
        transform.localPosition = new Vector3(Stripe * PersonController.Instance.stripeWidth, (PersonController.Instance.IsWormHole && Type == ObstacleType.Alcohol ? 0 : Height) * Mathf.Abs(Height > 0 ? PersonController.Instance.movingUpAltitude : PersonController.Instance.movingDownAltitude) + (Position == ObstaclePosition.OnGround ? 0 : transform.parent.InverseTransformPoint(PersonController.Instance.StationaryPosition).y), 0);
        transform.localRotation = Quaternion.identity;

        switch (Type)
        {
            case ObstacleType.Arc:
                if (AvoidWay == ObstacleAvoidWay.Aside)
                {
                    // Hides the box and plane children of the open lane; child names are offset by
                    // 2, so lane -1 turns off box1 and plane01.
                    int index = FreeStripes[0];
                    transform.FindChild("ModelHolder").FindChild("box" + (index + 2)).gameObject.active = false;
                    transform.FindChild("ModelHolder").FindChild("plane0" + (index + 2)).gameObject.active = false;
                }
                break;
            case ObstacleType.Dragon:
                GetComponent<DragonController>().stripe = Mathf.RoundToInt(Stripe);
                // For example, a dragon in stripe 0 leaves FreeStripes as {-1, 1}.
                FreeStripes = new List<int> { -1, 0, 1 };
                FreeStripes.Remove(Mathf.RoundToInt(Stripe));
                break;
            case ObstacleType.DragonsFire:
                DragonsFireController dragonsFireController = GetComponent<DragonsFireController>();

                if (dragonsFireController != null) {
                    // The road height passed to the fire depends on whether BuildingsController
                    // reports mountains.
                    dragonsFireController.SetRoadHeight(BuildingsController.IsMountains ? 2.35f : 0.5f);
                }

                break;
            case ObstacleType.DragonRight:
                // Sideways dragons start at their controller's across-start x and keep the
                // computed height, while ConstantMotion is disabled and its position vector is
                // set.
                transform.localPosition = new Vector3(GetComponent<DragonController>().acrossStartX, transform.localPosition.y, transform.localPosition.z);
                GetComponent<ConstantMotion>().enabled = false;
                // Moves toward negative x, scaled by current over minimum forward speed, so
                // running at twice the minimum doubles the sideways speed.
                GetComponent<ConstantMotion>().position = new Vector3(-DragonAsideDefaultMovingSpeed, 0, 0) * PersonController.Instance.ForwardMovingSpeed / PersonController.Instance.forwardMinMovingSpeed;
                break;
            case ObstacleType.DragonLeft:
                transform.localPosition = new Vector3(GetComponent<DragonController>().acrossStartX, transform.localPosition.y, transform.localPosition.z);
                GetComponent<ConstantMotion>().enabled = false;
                // Mirror of the right-hand case, moving toward positive x.
                GetComponent<ConstantMotion>().position = new Vector3(DragonAsideDefaultMovingSpeed, 0, 0) * PersonController.Instance.ForwardMovingSpeed / PersonController.Instance.forwardMinMovingSpeed;
                break;
            // Portal, Alcohol and Claw need only the shared placement above; types with no case
            // also leave the switch unchanged.
            case ObstacleType.Portal:
                break;
            case ObstacleType.Alcohol:
                break;
            case ObstacleType.Claw:
                break;
        }
    }

    /// <summary>
    /// Puts the object in a lane at 9.5 units per lane and returns the index; a null argument picks
    /// -1, 0 or 1 at random, because the int overload of Random.Range excludes its upper bound.
    /// </summary>
    private int InitPositionByStripe(object indexObj) {
        int index;
        if (indexObj == null)
            index = Random.Range(-1, 2);
        else
        {
            index = (int)indexObj;
        }

        transform.localPosition = new Vector3(index * 9.5f, transform.localPosition.y, transform.localPosition.z);
        return index;
    }
}
