/*
 * Rewrites one label's text every frame from static counters that use_type selects; the default 0
 * and any unlisted value leave the text untouched.
 */
using UnityEngine;

public class update_label_B : MonoBehaviour {
	public int use_type=0;
	public UILabel UILabel_script;

	void Start () {

	}

	void Update () {
		switch(use_type) {
			// Cases 11 to 13 prefix the count with x, while 21 to 23 show the same three counters
			// bare.
			case 11: //panel_play-> player_bullet_type_list(array)-> elem(0)
				UILabel_script.text="x"+total_all.your_invincible_Sum;
				break;
			case 12: //panel_play-> player_bullet_type_list(array)-> elem(1)
				UILabel_script.text="x"+total_all.your_fly_Sum;
				break;
			case 13: //panel_play-> player_bullet_type_list(array)-> elem(2)
				UILabel_script.text="x"+total_all.your_superWave_Sum;
				break;
			case 21: 
				UILabel_script.text=""+total_all.your_invincible_Sum;
				break;
			case 22:
				UILabel_script.text=""+total_all.your_fly_Sum;
				break;
			case 23:
				UILabel_script.text=""+total_all.your_superWave_Sum;
				break;

			//gold_order
			case 101:
				// Each case from 101 to 111 reads gold_order_num at use_type minus 100, so 105
				// shows x plus element 5; element 0 is never read here.
				UILabel_script.text="x"+Panel_shop.gold_order_num[1];
				break;
			case 102:
				UILabel_script.text="x"+Panel_shop.gold_order_num[2];
				break;
			case 103:
				UILabel_script.text="x"+Panel_shop.gold_order_num[3];
				break;
			case 104:
				UILabel_script.text="x"+Panel_shop.gold_order_num[4];
				break;
			case 105:
				UILabel_script.text="x"+Panel_shop.gold_order_num[5];
				break;
			case 106:
				UILabel_script.text="x"+Panel_shop.gold_order_num[6];
				break;
			case 107:
				UILabel_script.text="x"+Panel_shop.gold_order_num[7];
				break;
			case 108:
				UILabel_script.text="x"+Panel_shop.gold_order_num[8];
				break;
			case 109:
				UILabel_script.text="x"+Panel_shop.gold_order_num[9];
				break;
			case 110:
				UILabel_script.text="x"+Panel_shop.gold_order_num[10];
				break;
			case 111:
				UILabel_script.text="x"+Panel_shop.gold_order_num[11];
				break;

			case 201: // main_cash-- your_money
				// Concatenating with an empty string turns the money value into text without a
				// prefix.
				UILabel_script.text=""+total_all.your_money;
				break;
		}
	}
}
