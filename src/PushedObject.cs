/*
 * Marks a GameObject by this component's presence and carries a settable Pushed flag.
 */
using UnityEngine;

public class PushedObject : MonoBehaviour {
    public bool Pushed
    {
        get; set;
    }

    private void Start() {
    }

    private void Update() {
    }

    public static bool IsPushedObject(GameObject gObj) {
        return gObj.GetComponent<PushedObject>() != null;
    }
}
