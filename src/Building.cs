using UnityEngine;

public class Building : MonoBehaviour {

	public enum BuildingType{
		Roadside,
		Mountain,
		Risefield,
		Other

	}
	/// <summary>
	/// Kind of scene object; rotateLeft defaults to true unless changed in the Inspector.
	/// </summary>
	public BuildingType buildingType;	
	public float distance;
	public bool noLeft;
	public float length;
	public bool rotateLeft = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
