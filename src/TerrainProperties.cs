/*
 * Holds road and terrain settings set in the Inspector and exposes the most recently awakened
 * instance through a static property for other code to read.
 */
using UnityEngine;

public class TerrainProperties : MonoBehaviour
{
	public float destroyingDistance;
	public int curveParts;
	public bool curve = true;
	public int straightParts;
	public bool straight;
	public Texture2D roadTexture;
	public Vector2 roadTextureScale;
	public Color roadMaterialColor;
	public float roadWidth;
	public float roadAngle;

	public static TerrainProperties Instance { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
