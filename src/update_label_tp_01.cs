/*
 * Each frame, copies a StatsController value into the UILabel on this object, chosen by use_type:
 * 101 shows BottlesCount and 102 shows Score.
 */
using UnityEngine;

public class update_label_tp_01 : MonoBehaviour {
    private UILabel ui_label;
    public int use_type;


	
	void Start () {
        ui_label = gameObject.GetComponent<UILabel>();
	}
	
	
	void Update () {
		// Every use_type other than 101 and 102 leaves the label text unchanged.
		switch(use_type){
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;

            case 11:
                break;

            case 12:
                break;




            case 101:
                ui_label.text = StatsController.Instance.BottlesCount +"";
                break;
            case 102:
                // Scores below 10 get a leading zero: for example, 7 shows "07" and 12 shows "12".
                if(StatsController.Instance.Score < 10){
                    ui_label.text = "0" + StatsController.Instance.Score;
                }else{
                    ui_label.text = StatsController.Instance.Score +"";
                }

                break;
            default:
                break;
        }
	}
}
