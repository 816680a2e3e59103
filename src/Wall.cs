/*
 * Marks a GameObject as a wall; IsWall checks for this component.
 */
using UnityEngine;

public class Wall : MonoBehaviour {

	void Start () {	
		
	}
	
	void Update () {
		
	}
	
	public static bool IsWall(GameObject gObj){
		
		return gObj.GetComponent<Wall> () != null;
	}
}
