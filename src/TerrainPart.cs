/*
 * Describes one terrain segment by its turn direction, a curvature, two further numbers and an
 * index, and reports whether any child renderer is seen by the current camera.
 */
using UnityEngine;

public class TerrainPart : MonoBehaviour
{
	public enum TerrainPartType
	{
		Forward,
		Right,
		Left
	}
	
	public TerrainPartType partType = TerrainPartType.Forward;
	public float curvature = 0;
	public float m = 0;
	public float n = 0;

	public int IndexNumber{ get; set; }

	/// <summary>
	/// Children without a renderer are skipped, so a part with no rendered children reads as not
	/// visible.
	/// </summary>
	public bool IsVisible {
		get {
			foreach (Transform child in transform)
            {
                if (child.renderer)
					if (child.renderer.IsVisibleFrom(PersonController.CurrentCamera))
						return true;
			}
			return false;
		}
	}

	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

	public override string ToString ()
	{
		return string.Format("[TerrainPart: IndexNumber={0}, IsVisible={1}]", IndexNumber, IsVisible);
	}
}
