using UnityEngine;
using System.Collections.Generic;

public class test_list : MonoBehaviour {

	/// <summary>
	/// Serializable, so each entry is edited in the Inspector and saved with the scene.
	/// </summary>
	[System.Serializable]
	public class positionSet
	{
		public string name;
		public Color colorText;
		public float x;
		public float y;
		public float sizeX;
		public float sizeY;
	}
	/// <summary>
	/// Initialized here so the list is never null, even before Unity deserializes it.
	/// </summary>
	public List<positionSet> data_list = new List<positionSet>();

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
