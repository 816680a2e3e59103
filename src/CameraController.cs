using UnityEngine;

public class CameraController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Offsets add up every frame, so y and z climb one unit per frame, depending on frame
		// rate; x swings up to four units per frame.
		if(PersonController.Instance.IsRooster&&!PersonController.Instance.smashed){
			transform.localPosition = new Vector3 (transform.localPosition.x+Mathf.Sin(Time.time/5)*4, transform.localPosition.y+1, transform.localPosition.z+1);
		}
	}
}
