using UnityEngine;

/// <summary>
/// Re-aims every frame, so camera switches take effect within one frame.
/// </summary>
public class LookAtCamera : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// LookAt points local +Z toward the camera, not away.
		transform.LookAt (GameController.ActiveCamera.transform);
	}

}
