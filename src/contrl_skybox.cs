/*
 * Exposes this object's Skybox through a static instance, caching the component in Start before
 * calling total_all to reset the skybox.
 */
using UnityEngine;

public class contrl_skybox : MonoBehaviour {
    public static contrl_skybox instance;
    Skybox skybox_comp;
    void Start() {
        instance = this;
        skybox_comp = gameObject.GetComponent<Skybox>();
        control_show_on_enter();
    }

    void Update() {

    }

    public void control_show_on_enter() {
        total_all.instance.reset_Skybox();
    }

    public void toggle_skybox(Material _material) {
        skybox_comp.material = _material;
    }
}
