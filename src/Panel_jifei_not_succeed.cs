/*
 * Destroys its own GameObject three seconds after Start, so the panel shows only briefly.
 */
using UnityEngine;

public class Panel_jifei_not_succeed : MonoBehaviour {
	
	

	void Start () {
		
		Destroy(gameObject, 3);
	}
	
	
	void Update () {
		
	}
}
