using UnityEngine;

public class ResettableObject : MonoBehaviour {
    private Vector3 startPos;
    private Quaternion startRot;

    // Use this for initialization
    private void Awake() {
        // Captured in Awake so the pose is recorded before other scripts move the object in Start.
        startPos = transform.position;
        startRot = transform.rotation;
    }
	
    // Update is called once per frame
    private void Update() {
    }

    public void Restart()
    {
        transform.position = startPos;
        transform.rotation = startRot;
    }
}
