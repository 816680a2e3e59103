/*
 * Moves the BurntPlane child under ModelHolder to a given road height; Plane finds it again by
 * path on each access.
 */
using UnityEngine;

public class DragonsFireController : MonoBehaviour {

    Transform Plane
    {
        get
        {
            return transform.FindChild("ModelHolder").FindChild("BurntPlane");
        }
    }

    public void SetRoadHeight(float height)
    {
        Plane.localPosition = new Vector3(Plane.localPosition.x, height, Plane.localPosition.z);
    }

	void Start () {
	
	}
	
	void Update () {
	
	}
}
