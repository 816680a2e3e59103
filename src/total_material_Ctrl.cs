/*
 * Every frame sweeps the "_QOffset" vector of each material in game_use_Mater back and forth, with
 * X and Y moving at their own speeds and ranges, so all listed materials receive the same offset
 * each frame.
 */
using UnityEngine;

public class total_material_Ctrl : MonoBehaviour {
	
	public Material[] game_use_Mater;

	private int X_value;
	private int Y_value;

	private int current_State = 1;

	public float X_max_value = 80.0f;
	public float Y_max_value = 45.0f;
	public float lerp_speed_X = 2.5f;
	public float lerp_speed_Y = 1.5f;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		update_X_Y_pingPong();
	}
	
	void toggle_material_State(){
		current_State += 1;

		decide_Values_from_state(current_State);
		handle_toggle(X_value,Y_value);
	}

	void decide_Values_from_state(int _current_State){
	}

	private void handle_toggle (float _X_value, float _Y_value) {
		for(int i = 0; i < game_use_Mater.Length;i++){
			game_use_Mater[i].SetVector("_QOffset", new Vector4(_X_value, _Y_value, 0, 0));
		}
	}
	private void update_Y_pingPong() {

		float Y_value = Mathf.PingPong(Time.time, Y_max_value);
		handle_toggle_Y_value(Y_value);
	}

	private void handle_toggle_Y_value (float _Y_value) {
		for(int i = 0; i < game_use_Mater.Length;i++){
			game_use_Mater[i].SetVector("_QOffset", new Vector4(-40, _Y_value, 0, 0));
		}
	}

	private void update_X_Y_pingPong() {

		float X_value = Mathf.PingPong(Time.time*lerp_speed_X, X_max_value);
		// Subtracting 40 centres X on zero: with the defaults, PingPong yields 0 to 80, so X spans
		// -40 to 40; at Time.time 10, 10*2.5 = 25 gives -15.
		X_value = X_value - 40.0f; 

		float Y_value = Mathf.PingPong(Time.time*lerp_speed_Y, Y_max_value);

		handle_toggle(X_value,Y_value);
	}
}
