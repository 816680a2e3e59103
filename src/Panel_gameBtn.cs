/*
 * Runs the in-game button panel: it places the top corner groups for the screen's aspect ratio,
 * hides itself during the tutorial, and routes pause, continue, restart and item-button presses to
 * GameController and PersonController. Item signs share four display slots; each assign method
 * claims the lowest free slot in posi_index and parents its sign to the matching
 * item_show_position, and the release method frees that slot again. Each sign's slot is remembered
 * in its last_posi_of_* field, so a release must follow the assign for the same sign.
 */
using UnityEngine;


public class Panel_gameBtn : MonoBehaviour
{
	/// <summary>
	/// Set in Start rather than Awake, so it stays null for scripts that read it during their own
	/// Awake.
	/// </summary>
	public static Panel_gameBtn instance;

	public Transform top_left;
	public Transform top_right;

	public Panel_pause Panel_pause_script;

	/// <summary>
	/// Holds 999 when the aspect ratio matches no known band, which leaves the corner groups where
	/// the scene placed them.
	/// </summary>
	private int phone_type = 999;

	/// <summary>
	/// True marks a slot in item_show_position as occupied; both arrays are indexed together by
	/// slot number.
	/// </summary>
	public bool[] posi_index = new bool[4];
	public Transform[] item_show_position = new Transform[4];

	//父类道具图片
	public GameObject sign_of_Magnet;
	public GameObject sign_of_Sprint;
	public GameObject sign_of_JumpDouble;
	public GameObject sign_of_Multiply;

	public int last_posi_of_Magnet = 0;
	public int last_posi_of_Sprint = 0;
	public int last_posi_of_JumpDouble = 0;
	public int last_posi_of_Multiply = 0; 


	/// <summary>
	/// Maps width divided by height into bands 1 to 5; for example 1920 by 1080 gives about 1.778,
	/// which falls in the first band and returns 1. Gaps between bands, such as 1.72 to 1.76,
	/// return 999.
	/// </summary>
	int decide___phone_type (int Screen_width, int Screen_height)
	{
		int ret = 999;
		float screen_ratio = (float)Screen_width / (float)Screen_height;
		if (screen_ratio >= 1.77f && screen_ratio <= 1.78f) {
			ret = 1;
		} else if (screen_ratio >= 1.70f && screen_ratio <= 1.71f) {
			ret = 2;  
		} else if (screen_ratio >= 1.66f && screen_ratio <= 1.67f) {
			ret = 3;
		} else if (screen_ratio >= 1.59f && screen_ratio <= 1.61f) {
			ret = 4;
		} else if (screen_ratio >= 1.49f && screen_ratio <= 1.51f) {
			ret = 5;
		}
		return ret;
	}

	void Awake ()
	{
		int Screen_width = Screen.width;
		int Screen_height = Screen.height;

		this.phone_type = decide___phone_type (Screen_width, Screen_height);
		switch (this.phone_type) {
		case 1:
			{				
				top_left.localPosition = new Vector3 (-145, 0, 0);
				top_right.localPosition = new Vector3 (162.9f, 0, 0);
				break;
			}
		case 2:
			{
				top_left.localPosition = new Vector3 (-111.35f, 0, 0);
				top_right.localPosition = new Vector3 (134.7f, 0, 0);
				break;
			}
		case 3:
			{
				top_left.localPosition = new Vector3 (-103.3f, 0, 0);
				top_right.localPosition = new Vector3 (117.3f, 0, 0);
				break;
			}
		case 4:
			{
				top_left.localPosition = new Vector3 (-77.73f, 0, 0);
				top_right.localPosition = new Vector3 (92, 0, 0);
				break;
			}
		case 5:
			{
				top_left.localPosition = new Vector3 (-37.36f, 0, 0);
				top_right.localPosition = new Vector3 (57.2f, 0, 0);
				break;
			}
		default:
			break;
		}
	}

	void Start ()
	{
		instance = this;
	}

	void Update ()
	{
		// Scaling x to zero hides the panel while it stays active, and the check runs every frame,
		// so it follows the tutorial flag at once.
		if (GameController.IsTutorial) {
			transform.localScale = new Vector3 (0, 1, 1);
		} else {
			transform.localScale = new Vector3 (1, 1, 1);
		}

	}

	void btn_pause ()
	{
		if (GameController.Instance.can_response ()) {
			// The panel hides itself before the pause panel is shown; handle_continue_game and
			// handle_restart reactivate it.
			this.gameObject.SetActive (false);
			Panel_pause_script.contrl_show_on_enter ();
			//Pause
			handle_pause ();
		}
	}

	void handle_pause ()
	{
		GameController.Pause ();
	}

	//继续
	public void handle_continue_game ()
	{
		this.gameObject.SetActive (true);
		handle_resume ();
	}

	void handle_resume ()
	{
		GameController.Resume ();
	}
	//restart
	public void handle_restart ()
	{
		this.gameObject.SetActive (true);
		// Restart comes before Resume, and the item reset runs last, after play resumes.
		GameController.Instance.Restart ();
		GameController.Resume ();
		GameController.Instance.handle_reset_daoju ();
	}

	//显示panle_gameBtn  0123 是有顺序的
	public void contrl_show_on_enter ()
	{
		this.gameObject.SetActiveRecursively (true);
		Reset_total ();
	}

	public void hide_Panel_gameBtn ()
	{
		this.gameObject.SetActive (false);
	}

	void reset_posi_show ()
	{
	}
	//判断位置
	public int deicde_show_position ()
	{
		// When all four slots are taken the loop finds nothing and 0 is returned without marking,
		// so the new sign is placed on slot 0 alongside whatever is already there.
		int ret = 0;

		for (int i = 0; i < posi_index.Length; i++) {
			if (posi_index [i] == false) {
				ret = i;
				posi_index [i] = true;
				return ret;
			}
		}

		return ret;
	}
	//释放位置
	public void release_position (int _posi_index)
	{
		posi_index [_posi_index] = false;
	}

	//获得位置
	public void assign_posi_of_Magnet ()
	{
		// An active sign already owns a slot, so returning early stops it from claiming a second
		// one.
		if (sign_of_Magnet.activeSelf) {
			return;
		}
		last_posi_of_Magnet = deicde_show_position ();
		put_thing_to_Position (sign_of_Magnet, last_posi_of_Magnet);
	}

	public void assign_posi_of_Sprint ()
	{
		if (sign_of_Sprint.activeSelf) {
			return;
		}
		last_posi_of_Sprint = deicde_show_position ();
		put_thing_to_Position (sign_of_Sprint, last_posi_of_Sprint);
	}

	public void assign_posi_of_JumpDouble ()
	{
		if (sign_of_JumpDouble.activeSelf) {
			return;
		}
		last_posi_of_JumpDouble = deicde_show_position ();
		put_thing_to_Position (sign_of_JumpDouble, last_posi_of_JumpDouble);
	}

	public void assign_posi_of_Multiply ()
	{
		if (sign_of_Multiply.activeSelf) {
			return;
		}
		last_posi_of_Multiply = deicde_show_position ();
		put_thing_to_Position (sign_of_Multiply, last_posi_of_Multiply);
	}

	void put_thing_to_Position (GameObject obj, int _posi_index)
	{
		obj.SetActiveRecursively (true);
		// Shifting to 1-based makes slot 0 match case 1; an index outside 0 to 3 still activates
		// the object but leaves its parent and position unchanged.
		_posi_index += 1;
		switch (_posi_index) {
		case 1:
			obj.transform.parent = item_show_position [0];
			// Zeroing the local position after reparenting centres the sign on its slot.
			obj.transform.localPosition = new Vector3 (0, 0, 0);
			break;
		case 2:
			obj.transform.parent = item_show_position [1];
			obj.transform.localPosition = new Vector3 (0, 0, 0);
			break;
		case 3:
			obj.transform.parent = item_show_position [2];
			obj.transform.localPosition = new Vector3 (0, 0, 0);
			break;
		case 4:
			obj.transform.parent = item_show_position [3];
			obj.transform.localPosition = new Vector3 (0, 0, 0);
			break;
		}
	}

	//释放位置
	public void release_posi_of_Magnet ()
	{
		// Uses the slot saved by the last assign, so calling this for a sign that was never
		// assigned frees slot 0.
		release_position (last_posi_of_Magnet);
		sign_of_Magnet.SetActive (false);
	}

	public void release_posi_of_Sprint ()
	{
		release_position (last_posi_of_Sprint);
		sign_of_Sprint.SetActive (false);
	}

	public void release_posi_of_JumpDouble ()
	{
		release_position (last_posi_of_JumpDouble);
		sign_of_JumpDouble.SetActive (false);
	}

	public void release_posi_of_Multiply ()
	{
		release_position (last_posi_of_Multiply);
		sign_of_Multiply.SetActive (false);
	}
	//重置
	public void Reset_total ()
	{
		reset_posi_show ();
	}



	//1 invincible
	void btn_invincible ()
	{
		if (GameController.Instance.can_response ()) {
			// The stock is decremented, then saved under a key prefixed with the stored login
			// name, and the effect fires only after the save.
			if (total_all.your_invincible_Sum > 0) {
				total_all.your_invincible_Sum--;
				PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", "") + "_your_invincible_Sum", total_all.your_invincible_Sum);
				PlayerPrefs.Save ();
				handle_fire__invincilbe ();
			}
		}

	}

	void handle_fire__invincilbe ()
	{
		PersonController.Instance.handle_daoju_Invincible ();
	}

	void btn_toggle_Camera ()
	{

		UIController.Instance.handle_toggle_Camera ();
	}

	//2 superWave
	void btn_superWave ()
	{
		if (GameController.Instance.can_response ()) {
			// Works like btn_invincible but draws on the superWave count and its own saved key.
			if (total_all.your_superWave_Sum > 0) {
				total_all.your_superWave_Sum--;
				PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", "") + "_your_superWave_Sum", total_all.your_superWave_Sum);
				PlayerPrefs.Save ();
				handle_fire__superWave ();
			}
		}
		

	}

	void handle_fire__superWave ()
	{
		PersonController.Instance.handle_daoju_Magnet ();
	}
}
