/*
 * Switches a group of particle systems and renderers on or off together, with the effect type
 * deciding how each particle system is toggled.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpecialEffect : MonoBehaviour
{
	public List<ParticleSystem> particles;
	public List<Renderer> nonParticles;

    public enum EffectType
	{
		Once, Continuous
	}

	public EffectType type;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void SetEnabled(bool b)
	{
		foreach (var e in particles)
		{
			switch (type)
			{
					case EffectType.Continuous:
						if (b)
						{
							e.Play();
						}
						// Continuous effects are never stopped here; disabling only turns emission
						// off while the system keeps playing.
						e.enableEmission = b;
						break;

					case EffectType.Once:
						if (b)
						{
							e.Play();
						}
						else
						{
							e.Stop();
						}
						break;

			}
		}

		foreach (var nonParticle in nonParticles)
		{
			nonParticle.enabled = b;
		}
	}

	public void Disable()
	{
		SetEnabled(false);
	}

	public void Enable()
	{
		SetEnabled(true);
	}
}
