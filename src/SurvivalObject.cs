/*
 * Swaps the main texture on each listed renderer to match the game mode passed to SetTexture; any
 * other mode value leaves the textures unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class SurvivalObject : MonoBehaviour
{
    public Texture2D normalTexture;
    public Texture2D survivalTexture;
    public List<Renderer> renderers;
    public void SetTexture(GameController.GameMode mode)
    {
        foreach (var renderer in renderers)
        {
            switch (mode)
            {
                case GameController.GameMode.Normal:
                    // Accessing material gives each renderer its own material instance before the
                    // texture changes.
                    renderer.material.mainTexture = normalTexture;
                    break;

                case GameController.GameMode.Survival:
                    renderer.material.mainTexture = survivalTexture;
                    break;
            }
        }
    }

	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
