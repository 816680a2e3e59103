/*
 * Shows the end-of-round result: contrl_show_on_enter records a new high score, activates the
 * panel, then fills both score labels. The best score is held in total_all.your_highscore and also
 * saved to PlayerPrefs under a key built from the stored login name. The buttons either return to
 * the main screen or restart through Panel_gameBtn.
 */
using UnityEngine;

public class Panel_result : MonoBehaviour {
	public static Panel_result instance;
	public Panel_gameBtn Panel_gameBtn_script;
	
	
	public UILabel ui_label_currentScore, ui_label_bestScore;
	
	// Use this for initialization
	void Start () {
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	public void contrl_show_on_enter(int _currentScore){
		
		// The high score is updated before the labels are filled so the best-score label shows the
		// new value; for example, a score of 120 over a best of 90 makes both labels show 120.
		check_highScore(_currentScore);
		this.gameObject.SetActiveRecursively(true);	
		decide_1st_batch(_currentScore);
	}
	
	void check_highScore(int _currentScore){
		if(_currentScore > total_all.your_highscore){
			total_all.your_highscore = _currentScore;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_highscore", total_all.your_highscore);
			PlayerPrefs.Save();
		}
	}
	
	void decide_1st_batch(int _currentScore){
		
		ui_label_bestScore.text = "历史最好分数: "+ total_all.your_highscore;
		ui_label_currentScore.text = "分数: "+ _currentScore;
	}
	
	void decide_1st_batch_old(int _currentScore){
		
		ui_label_bestScore.text = "历史最好距离: "+ total_all.your_highscore;
		ui_label_currentScore.text = "距离: "+ _currentScore;
	}
	
	public void hide_Panel_result(){
		this.gameObject.SetActive(false);
	}
	
	
	void btn_return(){
		
		total_all.instance.handle_back_to_MainScreen();
	}
	
	void btn_restart(){
		this.gameObject.SetActive(false);
		// Pauses the game, then restarts it and resets totals through the shared Panel_gameBtn
		// instance.
		GameController.Pause();
		Panel_gameBtn_script.handle_restart();
		Panel_gameBtn.instance.Reset_total();
	}
	
	void btn_restart_old(){
		this.gameObject.SetActive(false);
		Panel_gameBtn_script.handle_restart();
		Panel_gameBtn.instance.Reset_total();
	}
}
