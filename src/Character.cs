/*
 * Blinks a character model by flipping its renderer's visibility at a fixed period. SetBlinking
 * starts the timer, Update toggles on each elapsed period, and SetColor stops blinking; each does
 * nothing while characterModel is null. A nested child renderer, if found, toggles alongside.
 */
using UnityEngine;

public class Character : MonoBehaviour
{
		private Transform characterModel;

		private bool blinking;
		private float nextBlinkSwitchTime;
		private float blinkingPeriod;
		private int blinkingPhase;

		public Renderer CharacterRenderer
		{
				get
				{
						return characterModel.renderer;
				}
		}

		void Start()
		{
		}

		void Update()
		{
				if (characterModel == null)
						return;
				if (blinking && Time.time >= nextBlinkSwitchTime)
				{
						blinkingPhase++;
						// Stepping from the previous switch time keeps a steady rhythm: with
						// period 0.2 and start 1.0, switches fall at 1.2, 1.4, 1.6 even when a
						// frame arrives late.
						nextBlinkSwitchTime += blinkingPeriod;
						CharacterRenderer.enabled = !CharacterRenderer.enabled;
						if (transform.FindChild("ModelHolder") != null && transform.FindChild("ModelHolder").FindChild("dragon_characters_animation") != null && transform.FindChild("ModelHolder").FindChild("dragon_characters_animation").FindChild("Object22") != null)
								transform.FindChild("ModelHolder").FindChild("dragon_characters_animation").FindChild("Object22").renderer.enabled = !transform.FindChild("ModelHolder").FindChild("dragon_characters_animation").FindChild("Object22").renderer.enabled;
				}
		}

		public void SetBlinking(Color color1, Color color2, float period)
		{
				if (characterModel == null)
						return;
				// Repeat calls only change the period, so the running schedule isn't restarted.
				if (!blinking)
				{
						blinking = true;
						nextBlinkSwitchTime = Time.time + period;
						blinkingPhase = 0;
				}
				blinkingPeriod = period;
		}

		public void SetColor(Color color)
		{
				if (characterModel == null)
						return;
				blinking = false;
				// Forces both renderers visible so blinking never ends hidden.
				CharacterRenderer.enabled = true;
				if (transform.FindChild("ModelHolder") != null && transform.FindChild("ModelHolder").FindChild("dragon_characters_animation") != null && transform.FindChild("ModelHolder").FindChild("dragon_characters_animation").FindChild("Object22") != null)
						transform.FindChild("ModelHolder").FindChild("dragon_characters_animation").FindChild("Object22").renderer.enabled = true;
		}
}
