/*
 * Builds an endless road from pooled quad segments that follows a person. Awake meshes two
 * templates, one curved and one straight, and registers each with ObjectsPool. Restart places the
 * first segment at the origin. Each frame, new segments are chained onto the end of the list while
 * the last one lies within fieldOfView of the person, alternating curved and straight runs whose
 * lengths come from TerrainProperties. Segments at the front of the list that are hidden, far away
 * and not under the person go back to the pool; Restart must run before the first Update, since
 * generation reads LastPart.
 */
using UnityEngine;
public class TerrainController : MonoBehaviour {
	/// <summary>
	/// Generation keeps going while the last segment is within this distance of the person; fog
	/// also starts at 3/5 of it (180) and ends 50 further (230).
	/// </summary>
	private const float fieldOfView = 300;

	/// <summary>
	/// Half a segment's length along its centre line, so consecutive straight segments sit 8 units
	/// apart.
	/// </summary>
	public const float RoadPartHalfLenght = 4;

	public PersonController personController;
	public float destroyingDistance;
	
	public TerrainPart LastPart
	{
		get
		{
			if (generatedTerrainParts != null && generatedTerrainParts.Count > 0)
			{
				return generatedTerrainParts[generatedTerrainParts.Count - 1];
			}
			return null;
		}
	}
	public TerrainPart FirstPart
	{
		get
		{
			if (generatedTerrainParts != null && generatedTerrainParts.Count > 0)
			{
				return generatedTerrainParts[0];
			}
			return null;
		}
	}

	private TerrainPart TerrainForwardCurve { get; set; }
	private TerrainPart TerrainForwardStraight { get; set; }
	
	/// <summary>
	/// Placed segments in road order: index 0 is the oldest and is retired first, and new segments
	/// attach after the last.
	/// </summary>
	private System.Collections.Generic.List<TerrainPart> generatedTerrainParts;
	
	/// <summary>
	/// Segments placed since Restart; each new segment takes this as IndexNumber before it is
	/// incremented.
	/// </summary>
	private int partsGenerated;

	public int curveParts;

	public int straightParts;

	public bool curve = true;

	public bool straight;

	private void Awake()
	{
		RenderSettings.fogStartDistance = fieldOfView * 3 / 5;
		RenderSettings.fogEndDistance = fieldOfView * 3 / 5 + 50;
		Instance = this;
		destroyingDistance = TerrainProperties.Instance.destroyingDistance;
		curveParts = TerrainProperties.Instance.curveParts;
		straightParts = TerrainProperties.Instance.straightParts;
		straight = TerrainProperties.Instance.straight;
		roadTexture = TerrainProperties.Instance.roadTexture;
		roadTextureScale = TerrainProperties.Instance.roadTextureScale;
		roadMaterialColor = TerrainProperties.Instance.roadMaterialColor;
		roadWidth = TerrainProperties.Instance.roadWidth;
		roadAngle = TerrainProperties.Instance.roadAngle;
		curve = TerrainProperties.Instance.curve;
		// The curve template is slanted by roadAngle and the straight one by 0; both are pooled
		// 100 times and then hidden, so only pooled copies show.
		TerrainForwardCurve = GenerateCurveTerrainPart("RoadPartCurve", roadAngle);
		TerrainForwardStraight = GenerateCurveTerrainPart("RoadPartStraight", 0);
		ObjectsPool.Instance.AddPoolElement(new ObjectsPool.PoolElement
		{
			obj = TerrainForwardCurve.transform,
			count = 100
		});
		TerrainForwardCurve.gameObject.active = false;
		ObjectsPool.Instance.AddPoolElement(new ObjectsPool.PoolElement
		{
			obj = TerrainForwardStraight.transform,
			count = 100
		});
		TerrainForwardStraight.gameObject.active = false;
	}

	private void Start()
	{
	}

	public void Restart()
	{
		// Fresh list and counters, then one segment at the origin so LastPart is set for
		// UpdateTerrainGeneration.
		generatedTerrainParts = new System.Collections.Generic.List<TerrainPart>();
		partsGenerated = 0;
		lastCurveSwitched = 0;
		GenerateTerrainPart();
	}

	private TerrainPart GenerateCurveTerrainPart(string name, float curvature)
	{
		float m;
		float n;
		Transform roadPart = CreateRoadMesh(name, curvature, out m, out n);
		roadPart.gameObject.AddComponent<BoxCollider>();
		roadPart.gameObject.AddComponent<Floor>();
		TerrainPart terrainPart = roadPart.gameObject.AddComponent<TerrainPart>();
		terrainPart.curvature = curvature;
		terrainPart.m = m;
		terrainPart.n = n;
		return terrainPart;
	}

	private Transform CreateRoadMesh(string name, float angle, out float m, out float n)
	{
		Vector3[] vertices = new Vector3[4];
		Vector3[] normals = new Vector3[4];
		Vector2[] uvs = new Vector2[4];
		int[] triangles = new int[6];
		Mesh mesh = new Mesh();
		GameObject roadPart = new GameObject();
		roadPart.name = name;
		roadPart.transform.parent = transform;
		roadPart.AddComponent<MeshFilter>();
		roadPart.GetComponent<MeshFilter>().mesh = mesh;
		Vector3 right = Vector3.right;
		Vector3 forward = Vector3.forward;
		w = roadWidth;
		h = RoadPartHalfLenght;
		// n and m are the half lengths of the left and right sides; m + n = 2h always. Example: w
		// = 8 and angle = 10 give tan 80° ≈ 5.67, so n ≈ 4 - 0.71 = 3.29 and m ≈ 4.71; both ends
		// tilt by 10° and the shorter left side bends the road left. At angle 0 the tangent is
		// huge, so n ≈ m ≈ 4 and the quad is a rectangle.
		b = Mathf.Deg2Rad * (90 - angle);
		n = h - w / (2 * Mathf.Tan(b));
		m = 2 * h - n;
		vertices[0] = -w / 2 * right + n * forward;
		vertices[1] = w / 2 * right + m * forward;
		vertices[2] = w / 2 * right - m * forward;
		vertices[3] = -w / 2 * right - n * forward;
		normals[0] = Vector3.up;
		normals[1] = Vector3.up;
		normals[2] = Vector3.up;
		normals[3] = Vector3.up;
		// V spans 0..1 over the longer right side, and the left corners use the same scale, so the
		// texture is not stretched.
		uvs[0] = new Vector2(0, (m + n) / (2 * m));
		uvs[1] = new Vector2(1, 1);
		uvs[2] = new Vector2(1, 0);
		uvs[3] = new Vector2(0, (m - n) / (2 * m));
		triangles[0] = 0;
		triangles[1] = 1;
		triangles[2] = 3;
		triangles[3] = 3;
		triangles[4] = 1;
		triangles[5] = 2;
		mesh.vertices = vertices;
		mesh.normals = normals;
		mesh.uv = uvs;
		mesh.triangles = triangles;
		roadPart.AddComponent<MeshRenderer>();
		roadPart.renderer.material.SetTexture("_MainTex", roadTexture);
		roadPart.renderer.material.color = roadMaterialColor;
		roadPart.renderer.material.mainTextureScale = roadTextureScale;
		return roadPart.transform;
	}

	private void Update()
	{
		UpdateTerrainGeneration();
		UpdateTerrainDestroying();
	}

	private void UpdateTerrainGeneration()
	{
		// Reapplied every frame before generation, so any toggle below is overridden and every
		// segment stays straight.
		if (straight)
		{
			curve = false;
		}
		// The run switch below is checked once per frame, so a frame that adds several segments
		// can carry a run past its set length.
		while (Vector3.Distance(personController.Person.position, LastPart.transform.position) < fieldOfView)
		{
			GenerateTerrainPart();
		}
		// Example: curveParts 5 with the last switch at 10 flips to straight once 15 parts exist.
		if (curve && partsGenerated >= lastCurveSwitched + curveParts ||
			!curve && partsGenerated >= lastCurveSwitched + straightParts)
		{
			curve = !curve;
			lastCurveSwitched = partsGenerated;
		}
	}

	private void GenerateTerrainPart()
	{
		TerrainPart partForGeneration;
		if (curve)
		{
			partForGeneration = TerrainForwardCurve;
		}
		else
		{
			partForGeneration = TerrainForwardStraight;
		}
		if (LastPart == null)
		{
			GenerateTerrainPart(partForGeneration, new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f));
		}
		else
		{
			// The front edge's midpoint lies (m + n) / 2 = h ahead of the last centre, and the new
			// centre is another h along the new heading. That heading is turned left by both
			// curvatures so the tilted ends meet. Example: straight after straight gives IA = 90°,
			// a local offset of (0, 0, 8) and no turn.
			float IA_rad = Mathf.Deg2Rad * (90 - (LastPart.curvature + partForGeneration.curvature));
			float LA_dl = (LastPart.m + LastPart.n) / 2;
			float LA_dp = (partForGeneration.m + partForGeneration.n) / 2;
			nextPartLocalPos = new Vector3(-LA_dp * Mathf.Cos(IA_rad), 0, LA_dl + LA_dp * Mathf.Sin(IA_rad));
			Vector3 nextPartWorldPos = LastPart.transform.TransformPoint(nextPartLocalPos);
			GenerateTerrainPart(partForGeneration, nextPartWorldPos, LastPart.transform.rotation.eulerAngles + new Vector3(0, -(LastPart.curvature + partForGeneration.curvature), 0));
		}
		partsGenerated ++;
	}

	private void GenerateTerrainPart(TerrainPart partForGeneration, Vector3 pos, Vector3 rot)
	{
		TerrainPart roadPart = ObjectsPool.Push(partForGeneration.transform, pos, Quaternion.Euler(rot)).GetComponent<TerrainPart>();

		roadPart.transform.parent = transform;
		generatedTerrainParts.Add(roadPart);
		roadPart.IndexNumber = partsGenerated;

		ObstaclesController.GenerateObstacle(roadPart.transform);
		BuildingsController.GenerateRoadsideBuildings(roadPart.transform);
		// Only the fractional part is kept so the texture runs on across segments; e.g. scale.y
		// 0.5 at index 3 gives 1.5, so the offset is 0.5.
		float offsetY = roadTextureScale.y * partsGenerated;
		roadPart.renderer.material.mainTextureOffset = new Vector2(0, offsetY - Mathf.FloorToInt(offsetY));
	}

	private void UpdateTerrainDestroying()
	{
		// Retires from the front only and stops at the first segment that is under the person,
		// visible or within destroyingDistance on the ground plane.
		while (FirstPart != personController.CurrentTerrainPart &&
			!FirstPart.IsVisible &&
			Tools.Distance2D(FirstPart.transform.position, personController.Person.position) > destroyingDistance)
		{
			if (FirstPart == personController.currTerrainPart)
			{
				return;
			}

			// Obstacle requests are dropped by index before the segment returns to the pool and
			// leaves the list.
			ObstaclesController.RemoveObstacleRequests(FirstPart.IndexNumber);
			ObjectsPool.Pull(FirstPart.transform);
			generatedTerrainParts.RemoveAt(0);
		}
	}

	public static TerrainPart GetCurrentTerrainPart(Transform target)
	{
		return GetCurrentTerrainPart(target, Vector3.zero);
	}

	/// <summary>
	/// Returns the TerrainPart of the first collider hit below target + delta if it is Floor, else
	/// null. The ray has no length limit; rayDistance only sets the debug line.
	/// </summary>
	public static TerrainPart GetCurrentTerrainPart(Transform target, Vector3 delta)
	{
		Vector3 rayDirection = Vector3.down;
		float rayDistance = 20;
		Ray ray = new Ray(target.position + delta, rayDirection);
		Debug.DrawLine(target.position + delta, target.position + delta + rayDirection * rayDistance, Color.white);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit))
		{
			if (Floor.IsFloor(hit.collider.gameObject))
			{
				return hit.collider.GetComponent<TerrainPart>();
			}
		}
		return null;
	}

	private void OnGUI()
	{
	}

	public static TerrainController Instance;
	public Texture2D roadTexture;
	public Vector2 roadTextureScale;
	public Color roadMaterialColor;
	public float roadWidth;
	public float roadAngle;
	/// <summary>
	/// Scratch values from the last CreateRoadMesh call: width, half length and end-edge angle in
	/// radians.
	/// </summary>
	private float w;
	private float h;
	private float b;
	private Vector3 nextPartLocalPos;
	/// <summary>
	/// partsGenerated at the last switch between curved and straight runs; reset by Restart.
	/// </summary>
	private int lastCurveSwitched;
}
