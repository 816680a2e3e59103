/*
 * Toggles the enabled state of every Renderer on this object and its descendants once per half
 * period while Blinking is true; the setter schedules the first toggle, and Update flips
 * visibility whenever Time.time passes it.
 */
using UnityEngine;

public class BlinkingRenderer : MonoBehaviour {
	public float period;
	private float nextChangeVisibility;
	private bool visible;
	private bool blinking;
	public bool Blinking {
		get { return blinking; }
		set {
			if (blinking == value) return;  // 変更がなければ何もしない
			blinking = value;
			if (blinking) {
				// 点滅を始める
				nextChangeVisibility = Time.time + period / 2;
				visible = true;
			}else {
				// 点滅をやめ、常に表示する
				visible = true;
				SetVisibilityRecursive(this.transform, visible);
			}
		}
	}
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		if (!blinking) return;  // 点滅中でなければ何もしない
		if (Time.time >= nextChangeVisibility) {
			visible = !visible;
			SetVisibilityRecursive(this.transform, visible);
			// Adding to the previous deadline instead of Time.time keeps toggles on a fixed
			// half-period grid even when frames arrive late.
			nextChangeVisibility += period / 2;
		}
	}

	// 自分と子孫のすべてのRendererのenabledプロパティを設定する
	static void SetVisibilityRecursive(Transform target, bool vis) {
		Renderer r = target.GetComponent<Renderer>();
		if (r != null) r.enabled = vis;
		foreach (Transform child in target) SetVisibilityRecursive(child, vis);
	}
}
