/*
 * Fades a UISprite or UILabel each frame by oscillating a value between pingpong_from and
 * pingpong_to. Start caches the component that use_type selects, once, and Update then drives it.
 * Changing use_type after Start therefore does not fetch a new component.
 */
using UnityEngine;

public class auto_change_alph : MonoBehaviour {
	UISprite ui_Sprite;
	UILabel ui_Label;

	public int use_type=1;
	public float pingpong_from=0.5f;
	public float pingpong_to=1.0f;
	public float smooth_speed=1f;

    void Start () {
        assign_myself();
	}

    void Update() {
        handle_auto_change_Alph();
    }

    void assign_myself() {
		switch(use_type) {
			case 1:
				ui_Sprite=GetComponent<UISprite>();
				break;
			case 2:
				ui_Label=GetComponent<UILabel>();
				break;
			case 3:
				if(ui_Sprite==null)
					ui_Sprite=GetComponent<UISprite>();
				break;
			case 4:
				if(ui_Label==null)
					ui_Label=GetComponent<UILabel>();
				break;
		}
    }

	void handle_auto_change_Alph() {
		switch(use_type) {
			case 1:
				// PingPong bounces between 0 and the range, so with 0.5, 1.0 and speed 1, alpha is
				// 0.75 at 0.25s, 1.0 at 0.5s and back to 0.75 at 0.75s.
				ui_Sprite.alpha=pingpong_from+Mathf.PingPong(Time.time*smooth_speed, pingpong_to-pingpong_from);
				break;
			case 2:
				ui_Label.alpha=pingpong_from+Mathf.PingPong(Time.time*smooth_speed, pingpong_to-pingpong_from);
				break;
			case 3:
				ui_Sprite.color = new Color(pingpong_from+Mathf.PingPong(Time.time*smooth_speed,pingpong_to-pingpong_from),255f,255f);
				break;
			case 4:
				ui_Label.color =new Color(255f,pingpong_from+Mathf.PingPong(Time.time*smooth_speed,pingpong_to-pingpong_from),0f);
				break;
		}
	}

	public void reset_color() {
		if(ui_Sprite==null)
			ui_Sprite=GetComponent<UISprite>();
		ui_Sprite.color = new Color(255f,255f,255f);
	}
}
