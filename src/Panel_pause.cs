/*
 * Handles the pause menu's buttons: each one hides this panel and then hands control elsewhere, to
 * Panel_gameBtn to continue or restart, to Panel_setup, or to total_all to return to the main
 * screen.
 */
using UnityEngine;

public class Panel_pause : MonoBehaviour {
	
	public Panel_gameBtn Panel_gameBtn_script;
	public Panel_setup Panel_setup_script;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	
	// Update is called once per frame
	void Update () {
	}
	
	
	public void contrl_show_on_enter(){
		this.gameObject.SetActiveRecursively(true);
	}
	

	
	void btn_continue(){
		
		this.gameObject.SetActive(false);
		Panel_gameBtn_script.handle_continue_game();
	}
	
	void btn_restart(){
		this.gameObject.SetActive(false);
		Panel_gameBtn_script.handle_restart();
	}
	
	void btn_setup(){
		
		handle_btn_setup();
	}
	
	void handle_btn_setup(){
		
		this.gameObject.SetActive(false);
		Panel_setup_script.contrl_show_on_enter(2);
	}
	
	
	
	void btn_mainMenu(){
		
		handle_btn_mainMenu();
	} 
	
	void handle_btn_mainMenu(){
		this.gameObject.SetActive(false);
		// Unpauses and sets the time scale back to 1 before leaving, so time runs at normal speed
		// on the main screen.
		GameController.Unpause();
		Time.timeScale = 1f;
		
		total_all.instance.handle_back_to_MainScreen_02();
	}
}
