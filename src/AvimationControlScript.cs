using UnityEngine;

/// <summary>
/// Attaching this component has no effect.
/// </summary>
public class AvimationControlScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
