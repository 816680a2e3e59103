using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fills each new road part with what is planned for its IndexNumber: obstacle rows, bottles, power-ups
/// and requested items. The prefabs are HidrancesProperties' obstacles, pooled through ObjectsPool.
/// </summary>
public class ObstaclesController : MonoBehaviour
{
	private class ObstacleRequest
	{
		public Obstacle.ObstacleType type;
		public object stripe;
	}

	/// <summary>
	/// The lanes an obstacle row leaves open and how else it is cleared; kept for every part the row covers.
	/// </summary>
	private class Row
	{
		public List<int> freeStripes;
		public Obstacle.ObstacleAvoidWay avoidWay;
	}

	private const float PartLength = 2 * TerrainController.RoadPartHalfLenght;

	// Nothing but bottles on the first parts, so the run does not open on an obstacle.
	private const int FirstPlacedPart = 10;

	private const int BottlesInRun = 10;

	private const int PartsBetweenBottleRuns = 6;

	// In the order of Tutorial's arrows: left, right, right, left, down, down, down, up, up, up. A runner who
	// follows them from the middle lane goes -1, 0, 1, 0, so those are the lanes left open.
	private static readonly Obstacle.ObstacleAvoidWay[] tutorialAvoidWays =
	{
		Obstacle.ObstacleAvoidWay.Aside, Obstacle.ObstacleAvoidWay.Aside, Obstacle.ObstacleAvoidWay.Aside, Obstacle.ObstacleAvoidWay.Aside,
		Obstacle.ObstacleAvoidWay.Down, Obstacle.ObstacleAvoidWay.Down, Obstacle.ObstacleAvoidWay.Down,
		Obstacle.ObstacleAvoidWay.Up, Obstacle.ObstacleAvoidWay.Up, Obstacle.ObstacleAvoidWay.Up
	};

	private static readonly int[] tutorialFreeStripes = { -1, 0, 1, 0 };

	public static ObstaclesController Instance;

	public int AlcoholPeriod = 2;

	public float powerUpFrequency = 0.03f;

	public int copiesCount = 50;

	/// <summary>
	/// Part indexes of the ten tutorial obstacles; each comes a few parts after the arrow (10 parts before it)
	/// and near one of Tutorial's hints.
	/// </summary>
	public int[] tutorialObstaclePositions = { 120, 137, 154, 171, 200, 216, 233, 270, 287, 304 };

	private bool registered;
	private Dictionary<int, List<ObstacleRequest>> requests;
	private Dictionary<int, Row> rows;
	private int nextRowIndex;
	private int clearedUntil;
	private int gapParts;
	private bool tutorialRun;
	private int bottleLane;
	private int bottlesLeft;
	private int nextBottleIndex;
	private BuildingsController.Environment.EnvironmentType environment;

	void Awake()
	{
		Instance = this;
	}

	public void Restart()
	{
		// Registered at the first restart, once every Awake has run, so the pool and the properties are there.
		if (!registered)
		{
			foreach (Obstacle obstacle in HidrancesProperties.Instance.obstacles)
			{
				ObjectsPool.Instance.AddPoolElement(new ObjectsPool.PoolElement
				{
					obj = obstacle.transform,
					count = copiesCount
				});
			}
			registered = true;
		}

		requests = new Dictionary<int, List<ObstacleRequest>>();
		rows = new Dictionary<int, Row>();
		nextRowIndex = FirstPlacedPart;
		clearedUntil = 0;
		bottlesLeft = 0;
		nextBottleIndex = FirstPlacedPart;
		tutorialRun = GameController.IsTutorial && !GameController.IsSurvival;

		// Rows are kept apart by the road run at top speed while dodging: two lane changes and a jump or duck.
		// Both take a time that shrinks only with the square root of the speed, so the run grows with it.
		SpeedProperties speed = SpeedProperties.Instance;
		float dodgeTime = 2 / PersonController.Instance.asideMovingSpeed + Mathf.Max(speed.movingUpTime, speed.movingDownTime);
		gapParts = Mathf.CeilToInt(dodgeTime * Mathf.Sqrt(speed.forwardMaxMovingSpeed * speed.forwardMinMovingSpeed) / PartLength) + 1;
	}

	public static void GenerateObstacle(Transform roadPart)
	{
		Instance.Generate(roadPart, roadPart.GetComponent<TerrainPart>().IndexNumber);
	}

	/// <summary>
	/// Plans that type at that index, or places it at once when that part is already built; a null stripe picks a
	/// lane (the middle one for a full-width item).
	/// </summary>
	public static void AddObstacleRequest(Obstacle.ObstacleType type, object stripe, int index)
	{
		foreach (Transform part in TerrainController.Instance.transform)
		{
			TerrainPart terrainPart = part.GetComponent<TerrainPart>();
			if (terrainPart != null && part.gameObject.activeSelf && terrainPart.IndexNumber == index)
			{
				Instance.PlaceRequest(part, new ObstacleRequest { type = type, stripe = stripe });
				return;
			}
		}
		List<ObstacleRequest> planned;
		if (!Instance.requests.TryGetValue(index, out planned))
		{
			planned = new List<ObstacleRequest>();
			Instance.requests[index] = planned;
		}
		planned.Add(new ObstacleRequest { type = type, stripe = stripe });
	}

	/// <summary>
	/// Drops the plans for those indexes; parts not generated yet get no new obstacles or power-ups there.
	/// Bottles keep coming.
	/// </summary>
	public static void RemoveObstacleRequests(int index, int count = 1)
	{
		for (int i = index; i < index + count; i++)
		{
			Instance.requests.Remove(i);
			Instance.rows.Remove(i);
		}
		Instance.clearedUntil = Mathf.Max(Instance.clearedUntil, index + count);
	}

	/// <summary>
	/// Pulls back the obstacles placed from the runner's part on; bottles and power-ups stay.
	/// </summary>
	public static void HideCurrentObstacles()
	{
		int current = PersonController.Instance.currTerrainPart.IndexNumber;
		foreach (Obstacle obstacle in PlacedObstacles())
		{
			if (Obstacle.IsObstacleType(obstacle.Type) && obstacle.IndexNumber >= current)
			{
				ObjectsPool.Pull(obstacle.transform);
			}
		}
	}

	public static void ReinitBottles()
	{
		foreach (Obstacle obstacle in PlacedObstacles())
		{
			if (obstacle.Type == Obstacle.ObstacleType.Alcohol)
			{
				obstacle.InitObstacle(null);
			}
		}
	}

	private static List<Obstacle> PlacedObstacles()
	{
		// Placed items are children of the road parts, and the parts in use are the active children of the
		// terrain (its hidden templates are not).
		List<Obstacle> placed = new List<Obstacle>();
		foreach (Transform part in TerrainController.Instance.transform)
		{
			if (part.gameObject.activeSelf && part.GetComponent<TerrainPart>() != null)
			{
				foreach (Transform child in part)
				{
					Obstacle obstacle = child.GetComponent<Obstacle>();
					if (obstacle != null)
					{
						placed.Add(obstacle);
					}
				}
			}
		}
		return placed;
	}

	private void Generate(Transform roadPart, int index)
	{
		environment = BuildingsController.SetCurrentEnvironment(index);

		if (tutorialRun)
		{
			int order = System.Array.IndexOf(tutorialObstaclePositions, index);
			if (order >= 0)
			{
				PlaceTutorialRow(roadPart, index, order);
			}
		}

		// Nothing random while the tutorial runs or on the parts cleared for Doodle Doo.
		bool planning = !(tutorialRun && GameController.IsTutorial) && index >= clearedUntil;
		SpeedProperties speed = SpeedProperties.Instance;
		if (planning && index >= nextRowIndex && Random.value < Rate(speed.obstaclesFreqMin, speed.obstaclesFreqMax, speed.obstaclesFreqFrequence, speed.obstaclesFreqChangeCoefficient, index))
		{
			PlaceRandomRow(roadPart, index);
		}

		List<ObstacleRequest> planned;
		if (requests.TryGetValue(index, out planned))
		{
			requests.Remove(index);
			foreach (ObstacleRequest request in planned)
			{
				PlaceRequest(roadPart, request);
			}
		}

		// Bottles come in runs along a lane, one every AlcoholPeriod parts.
		bool bottlePlaced = false;
		if (index >= nextBottleIndex)
		{
			if (bottlesLeft == 0)
			{
				bottlesLeft = BottlesInRun;
				bottleLane = Random.Range(-1, 2);
			}
			bottlesLeft--;
			nextBottleIndex = index + (bottlesLeft == 0 ? PartsBetweenBottleRuns : AlcoholPeriod);
			bottlePlaced = PlaceBottle(roadPart, index);
		}

		if (planning && !bottlePlaced && !rows.ContainsKey(index) && Random.value < powerUpFrequency)
		{
			PlacePowerUp(roadPart, index);
		}

		rows.Remove(index);
	}

	/// <summary>
	/// Every frequence parts the rate steps by changeCoefficient (a share of the span) from min toward max,
	/// then back again.
	/// </summary>
	private static float Rate(float min, float max, float frequence, float changeCoefficient, int index)
	{
		return Mathf.Lerp(min, max, Mathf.PingPong(Mathf.Floor(index / frequence) * changeCoefficient, 1));
	}

	private void PlaceRandomRow(Transform roadPart, int index)
	{
		// A full-width obstacle must be jumped or ducked, or be an arc that opens a lane.
		Obstacle prefab = Choose(o => Obstacle.IsObstacleType(o.Type) &&
			(o.Width == Obstacle.ObstacleWidth.OneStripe ||
			(o.AvoidWay == Obstacle.ObstacleAvoidWay.Aside ? o.Type == Obstacle.ObstacleType.Arc : o.AvoidWay != Obstacle.ObstacleAvoidWay.None)));
		if (prefab == null)
		{
			return;
		}

		List<int> free = new List<int>();
		if (prefab.Width == Obstacle.ObstacleWidth.OneStripe)
		{
			// One lane taken, or two when the double-stripe rate says so; one lane always stays open.
			free = Lanes();
			free.Remove(Random.Range(-1, 2));
			SpeedProperties speed = SpeedProperties.Instance;
			if (Random.value < Rate(speed.doubleStripeFreqMin, speed.doubleStripeFreqMax, speed.doubleStripeFreqFrequence, speed.doubleStripeFreqChangeCoefficient, index))
			{
				free.RemoveAt(Random.Range(0, 2));
			}
		}
		else if (prefab.AvoidWay == Obstacle.ObstacleAvoidWay.Aside)
		{
			free.Add(Random.Range(-1, 2));
		}
		PlaceRow(roadPart, index, prefab, free);
	}

	private void PlaceTutorialRow(Transform roadPart, int index, int order)
	{
		Obstacle.ObstacleAvoidWay avoidWay = tutorialAvoidWays[order];
		Obstacle prefab = Choose(o => Obstacle.IsObstacleType(o.Type) && o.AvoidWay == avoidWay &&
			(o.Width == Obstacle.ObstacleWidth.OneStripe || avoidWay != Obstacle.ObstacleAvoidWay.Aside || o.Type == Obstacle.ObstacleType.Arc));
		if (prefab == null)
		{
			return;
		}

		// Aside rows leave the lane the arrow leads to; up and down rows take every lane.
		List<int> free = new List<int>();
		if (avoidWay == Obstacle.ObstacleAvoidWay.Aside)
		{
			free.Add(tutorialFreeStripes[order]);
		}
		PlaceRow(roadPart, index, prefab, free);
	}

	/// <summary>
	/// A full-width prefab goes once in the middle; a one-lane prefab goes on every lane not left free.
	/// </summary>
	private void PlaceRow(Transform roadPart, int index, Obstacle prefab, List<int> free)
	{
		if (prefab.Width == Obstacle.ObstacleWidth.AllStripes)
		{
			Place(roadPart, prefab, 0, 0, free);
		}
		else
		{
			foreach (int stripe in Lanes())
			{
				if (!free.Contains(stripe))
				{
					Place(roadPart, prefab, stripe, 0, free);
				}
			}
		}

		int span = Mathf.Max(1, Mathf.CeilToInt(prefab.lenght / PartLength));
		Row row = new Row { freeStripes = free, avoidWay = prefab.AvoidWay };
		for (int i = 0; i != span; i++)
		{
			rows[index + i] = row;
		}
		nextRowIndex = index + span + gapParts;
	}

	private void PlaceRequest(Transform roadPart, ObstacleRequest request)
	{
		Obstacle prefab = Choose(o => o.Type == request.type);
		if (prefab == null)
		{
			return;
		}
		int stripe = request.stripe != null ? (int)request.stripe : (prefab.Width == Obstacle.ObstacleWidth.AllStripes ? 0 : Random.Range(-1, 2));
		Place(roadPart, prefab, stripe, 0, OtherLanes(stripe));
	}

	private bool PlaceBottle(Transform roadPart, int index)
	{
		// A bottle never sits in an obstacle: the run moves to the nearest open lane, or the bottle goes up a
		// step over a row that is jumped, or is left out.
		float height = 0;
		Row row;
		if (rows.TryGetValue(index, out row) && !row.freeStripes.Contains(bottleLane))
		{
			if (row.freeStripes.Count > 0)
			{
				bottleLane = Nearest(row.freeStripes, bottleLane);
			}
			else if (row.avoidWay == Obstacle.ObstacleAvoidWay.Up || row.avoidWay == Obstacle.ObstacleAvoidWay.UpDown)
			{
				height = 1;
			}
			else
			{
				return false;
			}
		}

		Obstacle prefab = Choose(o => o.Type == Obstacle.ObstacleType.Alcohol);
		if (prefab == null)
		{
			return false;
		}
		Place(roadPart, prefab, bottleLane, height, OtherLanes(bottleLane));
		return true;
	}

	private void PlacePowerUp(Transform roadPart, int index)
	{
		Obstacle prefab = Choose(o => Obstacle.IsPowerUpType(o.Type));
		if (prefab == null)
		{
			return;
		}
		int stripe = prefab.Width == Obstacle.ObstacleWidth.AllStripes ? 0 : Random.Range(-1, 2);
		Place(roadPart, prefab, stripe, 0, OtherLanes(stripe));
		// The runner who takes it has room to dodge the next row.
		nextRowIndex = Mathf.Max(nextRowIndex, index + gapParts);
	}

	private void Place(Transform roadPart, Obstacle prefab, int stripe, float height, List<int> free)
	{
		Transform copy = ObjectsPool.Push(prefab.transform);
		if (copy == null)
		{
			return;
		}
		copy.parent = roadPart;
		Obstacle obstacle = copy.GetComponent<Obstacle>();
		obstacle.Stripe = stripe;
		obstacle.Height = height;
		obstacle.FreeStripes = new List<int>(free);
		obstacle.InitObstacle(null);
	}

	/// <summary>
	/// One of the prefabs that fit and are allowed in the current environment, weighted by Frequency; null
	/// when none has a positive Frequency.
	/// </summary>
	private Obstacle Choose(System.Predicate<Obstacle> fits)
	{
		List<Obstacle> candidates = new List<Obstacle>();
		float total = 0;
		foreach (Obstacle obstacle in HidrancesProperties.Instance.obstacles)
		{
			if (fits(obstacle) && obstacle.environmentTypes.Contains(environment) && obstacle.Frequency > 0)
			{
				candidates.Add(obstacle);
				total += obstacle.Frequency;
			}
		}

		float choice = Random.value * total;
		Obstacle chosen = null;
		foreach (Obstacle obstacle in candidates)
		{
			chosen = obstacle;
			if (choice < obstacle.Frequency)
			{
				break;
			}
			choice -= obstacle.Frequency;
		}
		return chosen;
	}

	private static List<int> Lanes()
	{
		return new List<int> { -1, 0, 1 };
	}

	private static List<int> OtherLanes(int stripe)
	{
		List<int> lanes = Lanes();
		lanes.Remove(stripe);
		return lanes;
	}

	private static int Nearest(List<int> stripes, int stripe)
	{
		int nearest = stripes[0];
		foreach (int candidate in stripes)
		{
			if (Mathf.Abs(candidate - stripe) < Mathf.Abs(nearest - stripe))
			{
				nearest = candidate;
			}
		}
		return nearest;
	}
}
