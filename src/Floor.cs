/*
 * Marks floor objects; IsFloor checks a GameObject for this component.
 */
using UnityEngine;

public class Floor : MonoBehaviour {

	void Start () 
    {	
	}

    void Update()
    {
    }

    public static bool IsFloor(GameObject gObj)
    {
        return gObj.GetComponent<Floor>() != null;
    }
}
