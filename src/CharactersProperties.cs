using UnityEngine;

/// <summary>
/// Scene holder of the character models and the fall shifts; values are set in the Inspector.
/// </summary>
public class CharactersProperties : MonoBehaviour {

	public GameObject TheFatDragonAnimation;

	public GameObject HoverBoardAnimation;

	public GameObject StolenCapeAnimation;

	public GameObject UFOFromPlutoAnimation;

	public GameObject RoosterAnimation;

	/// <summary>
	/// How far aside, at least and at most, the runner falls when the run ends.
	/// </summary>
	public float MinFallShifted;

	public float MaxFallShifted;

	/// <summary>
	/// Set in Awake, so other scripts can read it from their own Start.
	/// </summary>
	public static CharactersProperties Instance { get; private set; }

	void Awake()
	{
		Instance = this;
	}
}
