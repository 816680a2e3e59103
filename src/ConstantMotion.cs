/*
 * Moves and spins its object every frame at fixed per-second rates, either along its own axes with
 * Rotate and Translate or in world space by adding to its Euler angles and position.
 */
using UnityEngine;

public class ConstantMotion : MonoBehaviour 
{
    public Vector3 rotation = Vector3.zero;
    public Vector3 position = Vector3.zero;
    public bool local = false;

	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (local)
        {
            transform.Rotate(rotation * Time.deltaTime);
            transform.Translate(position * Time.deltaTime);
        }

        else
        {
            transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles + rotation * Time.deltaTime);
            transform.position += position * Time.deltaTime;
        }
	}
}
