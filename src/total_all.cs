/*
 * Keeps global game state and routes UI flow between the loading, game-button, result, buying and
 * main-screen panels. On Awake it loads the saved per-player stats from PlayerPrefs into static
 * fields, or writes zeroed defaults on a first run. Start then publishes the singleton and keeps
 * it and the NGUI root alive across scene loads. On the first Update it starts the background
 * music.
 */
using UnityEngine;

public class total_all : MonoBehaviour {
	/// <summary>
	/// Assigned in Start, so it stays null until this object's Start has run.
	/// </summary>
	public static total_all instance;
	float sc_width;
	float sc_height;
	float sc_rate;
	/// <summary>
	/// Shared by all login names, because its PlayerPrefs key has no player prefix.
	/// </summary>
	public static int has_finish_tutorial = 1;
	
	public static int is_music = 1;				
	public static float sound_Volume_size = 1.0f;
	public static int sound_Volume_type = 4;	

	public static int your_has_jifei_001;
	public static int your_money;
	public static int your_invincible_Sum;
	public static int your_fly_Sum;
	public static int your_superWave_Sum;
	public static int your_highscore;

	public GameObject Panel_gameBtn_obj;
	public GameObject NGUI;

	public Panel_loading Panel_loading_script;
	public Panel_gameBtn Panel_gameBtn_script;
	public Panel_result Panel_result_script;
	public GameObject Panel_buying_obj;

	/// <summary>
	/// Makes Update run check__back_music only once, on the first frame after Start.
	/// </summary>
	bool do_once_for_backMusic = false;
	public AudioSource back_music_01;

	public GameObject Camera_NGUI;
	public AudioClip audio_gold_money___Trigger;
	public AudioClip audio_die___Trigger;

	void Awake() {
		data_handle();
	}

	void Start () {
		instance = this;
        DontDestroyOnLoad(this);
		DontDestroyOnLoad(NGUI);
	}

	void Update () {
		if (!do_once_for_backMusic) {
			do_once_for_backMusic = true;
			check__back_music();
		}
	}

	/// <summary>
	/// Sets the global listener volume, which scales every AudioSource, including the clips played
	/// at a point.
	/// </summary>
	public void control_All_sound(float sound_Volume_Size) {
		AudioListener.volume = sound_Volume_Size;
	}

	/// <summary>
	/// Every key except has_finish_tutorial is prefixed by the stored "playerLoginName", so each
	/// login name has its own stats. If no name is stored, the prefix is an empty string.
	/// </summary>
	public void data_handle() {
		// The marker key tells a returning player apart from a new one.
		if (PlayerPrefs.HasKey(PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_has_play_this_gamet195"))
		{
			
			// GetInt returns 0 for any stat key that is missing.
			your_has_jifei_001 = PlayerPrefs.GetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_has_jifei_001");
			your_money = PlayerPrefs.GetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money");
			your_invincible_Sum = PlayerPrefs.GetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_invincible_Sum");
			your_fly_Sum = PlayerPrefs.GetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_fly_Sum");
			your_highscore = PlayerPrefs.GetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_highscore");
			your_superWave_Sum = PlayerPrefs.GetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_superWave_Sum");	

			has_finish_tutorial = PlayerPrefs.GetInt ("has_finish_tutorial");
		} else {
			// The marker is written first, so the next launch for this name takes the load branch.
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_has_play_this_gamet195", 1);
			
			
			your_money = 0;
			PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", your_money);
			your_invincible_Sum = 0;
			PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_invincible_Sum", your_invincible_Sum);
			your_fly_Sum = 0;
			PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_fly_Sum", your_fly_Sum);
			your_superWave_Sum = 0;
			PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_superWave_Sum", your_superWave_Sum);
			your_highscore = 0;
			PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_highscore", your_highscore);
			your_has_jifei_001 = 0;
			PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_has_jifei_001", your_has_jifei_001);
			
			has_finish_tutorial = 0;
			PlayerPrefs.SetInt ("has_finish_tutorial",has_finish_tutorial);
			
			// Saves the defaults to storage straight away.
			PlayerPrefs.Save();
		}
	}

	public void hide_Panel_gameBtn_obj() {
		Panel_gameBtn_obj.SetActive (false);
	}

	public void handle_enter_into_game() {
		Panel_loading_script.hide_loading ();
		Panel_gameBtn_script.contrl_show_on_enter ();
	}

	public void handle_on_die(int _score) {
		play_audio_die___Trigger ();

		Panel_result_script.contrl_show_on_enter (_score);
		Panel_gameBtn_script.hide_Panel_gameBtn();
	}

	/// <summary>
	/// The main screen is shown at once, without waiting for the async scene load to finish.
	/// </summary>
	public void handle_back_to_MainScreen() {
		Application.LoadLevelAsync ("null_scene");
		Panel_mainScreen.instance.contrl_show_on_enter ();
		Panel_result.instance.hide_Panel_result ();
	}

	public void handle_back_to_MainScreen_02() {
		Application.LoadLevelAsync ("null_scene");
		Panel_mainScreen.instance.contrl_show_on_enter ();
	}

	public Material[] skybox_Material = new Material[5];
	/// <summary>
	/// This index is 1-based; element index-1 is used.
	/// </summary>
	public int current_skybox_index = 1;

	public void toggle_skybox_Material(){
		// With 5 materials, index 5 becomes 6, which is more than 5, so it wraps to 1 and element
		// 0 is applied.
		current_skybox_index ++;
		if (current_skybox_index > skybox_Material.Length) {
			current_skybox_index = 1;
		}
		contrl_skybox.instance.toggle_skybox(skybox_Material[current_skybox_index - 1]);
	}

	public void reset_Skybox(){
		current_skybox_index = 1;
		contrl_skybox.instance.toggle_skybox(skybox_Material[current_skybox_index - 1]);
	}

	public void show_Panel_buying() {
		Panel_buying_obj.SetActive (true);
	}

	public void hide_Panel_buying() {
		Panel_buying_obj.SetActive (false);
	}

	public void handle_total_success(int buy_order_index){
		// Only order indices 0 to 12 are accepted, and they are passed to the shop as 1 to 13. Any
		// other index is ignored.
		if (buy_order_index >= 0 && buy_order_index<= 12) {
			buy_order_index = buy_order_index + 1;
			Panel_shop.instance.jifei_point_Normal__success(buy_order_index);
		}
	}

	void turn_down_back_music(){
		back_music_01.volume = 0;
	}

	public void reset__back_music(){
		back_music_01.volume = 1f;
	}

	/// <summary>
	/// The music plays in both branches. When IAPTools.isCanPlaySound is false, it plays at volume
	/// 0, so reset__back_music can later make it heard without restarting it.
	/// </summary>
	void check__back_music(){
		if (!IAPTools.isCanPlaySound) {
			turn_down_back_music();
			back_music_01.Play();
		} else {
			reset__back_music();
			back_music_01.Play();
		}
	}

	/// <summary>
	/// Plays the clip at the NGUI camera's position as a one-shot.
	/// </summary>
	public void play_audio_gold_money___Trigger () {
		AudioSource.PlayClipAtPoint(audio_gold_money___Trigger, Camera_NGUI.transform.position);
	}
	
	public void play_audio_die___Trigger () {
		AudioSource.PlayClipAtPoint(audio_die___Trigger, Camera_NGUI.transform.position);
	}
}
