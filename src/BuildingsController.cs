using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Dresses each new road part with pooled copies of the current environment's buildings. The environments take
/// turns along the run, in list order, each for its number of parts.
/// </summary>
public class BuildingsController : MonoBehaviour
{
	[System.Serializable]
	public class Environment
	{
		public enum EnvironmentType
		{
			Town,
			Mountains,
			Risefields
		}

		public EnvironmentType type;

		/// <summary>
		/// Road parts this environment lasts before the next one takes its turn.
		/// </summary>
		public int parts;

		public List<Building> buildings;
	}

	private const float PartLength = 2 * TerrainController.RoadPartHalfLenght;

	public static BuildingsController Instance;

	public List<Environment> environments;

	public int copiesCount = 40;

	private bool registered;
	private Environment current;

	/// <summary>
	/// Per side (0 left, 1 right) and building type, the first part index where the next building may go.
	/// </summary>
	private int[,] nextParts;

	void Awake()
	{
		Instance = this;
	}

	public void Restart()
	{
		// Registered at the first restart, once every Awake has run; a prefab used by several environments once.
		if (!registered)
		{
			List<Building> prefabs = new List<Building>();
			foreach (Environment environment in environments)
			{
				foreach (Building building in environment.buildings)
				{
					if (!prefabs.Contains(building))
					{
						prefabs.Add(building);
						ObjectsPool.Instance.AddPoolElement(new ObjectsPool.PoolElement
						{
							obj = building.transform,
							count = copiesCount
						});
					}
				}
			}
			registered = true;
		}

		current = environments[0];
		nextParts = new int[2, System.Enum.GetValues(typeof(Building.BuildingType)).Length];
	}

	public static bool IsMountains
	{
		get { return Instance.current.type == Environment.EnvironmentType.Mountains; }
	}

	/// <summary>
	/// Makes the environment of that part index the current one and returns its type.
	/// </summary>
	public static Environment.EnvironmentType SetCurrentEnvironment(int partIndex)
	{
		int total = 0;
		foreach (Environment environment in Instance.environments)
		{
			total += environment.parts;
		}

		int position = partIndex % total;
		foreach (Environment environment in Instance.environments)
		{
			if (position < environment.parts)
			{
				Instance.current = environment;
				break;
			}
			position -= environment.parts;
		}
		return Instance.current.type;
	}

	/// <summary>
	/// On each side every building type keeps its own row: when a row's last building has taken its length of
	/// road, a random one of that type goes beside this part, at its distance from the road's edge.
	/// </summary>
	public static void GenerateRoadsideBuildings(Transform roadPart)
	{
		int index = roadPart.GetComponent<TerrainPart>().IndexNumber;
		SetCurrentEnvironment(index);

		for (int side = 0; side != 2; side++)
		{
			bool left = side == 0;
			foreach (Building.BuildingType type in System.Enum.GetValues(typeof(Building.BuildingType)))
			{
				if (index < Instance.nextParts[side, (int)type])
				{
					continue;
				}

				Building prefab = Instance.Choose(type, left);
				if (prefab == null)
				{
					continue;
				}
				Transform copy = ObjectsPool.Push(prefab.transform);
				if (copy == null)
				{
					continue;
				}

				copy.parent = roadPart;
				float x = TerrainController.Instance.roadWidth / 2 + prefab.distance;
				copy.localPosition = new Vector3(left ? -x : x, 0, 0);
				// Prefabs face the road from the right side; rotateLeft turns a left copy round to face it too.
				copy.localRotation = left && prefab.rotateLeft ? Quaternion.Euler(0, 180, 0) : Quaternion.identity;
				Instance.nextParts[side, (int)type] = index + Mathf.Max(1, Mathf.CeilToInt(prefab.length / PartLength));
			}
		}
	}

	private Building Choose(Building.BuildingType type, bool left)
	{
		List<Building> candidates = new List<Building>();
		foreach (Building building in current.buildings)
		{
			if (building.buildingType == type && !(left && building.noLeft))
			{
				candidates.Add(building);
			}
		}
		return candidates.Count > 0 ? candidates[Random.Range(0, candidates.Count)] : null;
	}
}
