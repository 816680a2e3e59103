/*
 * Shows timed tutorial hints during a non-survival tutorial run. Each frame Update compares the
 * player's terrain index with two schedules. ObstaclesController's tutorial obstacle positions
 * launch an animated direction arrow, and textPosition brings up the next text card. Both fade in
 * and out on Time.time timers, and after the last card the tutorial is switched off and saved to
 * PlayerPrefs.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {

	public Transform tutorialText;

	public Transform tutorialArrow;

	private float textTime;

	private float arrowTime;

	private float arrowCurrentPosition;

	private int textNumber;

	private int arrowNumber;

	private bool showArrow;

	private bool showText;

	private float textShowTime = 3.0f;

	private float textFadeTime = 1.2f;

	/// <summary>
	/// Terrain indices at which text cards 1 to 9 appear, read in order through textNumber.
	/// </summary>
	private float[] textPosition = new float[] {15f,112f,129f,192f,208f,262f,279f,296f,312f};

	/// <summary>
	/// Arrow direction for each obstacle, used by Update's switch: 1 rises, 2 falls, 3 moves left
	/// and 4 moves right; 3 also loads "Tutorial/arrow_13".
	/// </summary>
	private int[] arrowDirection = new int[] {3,4,4,3,2,2,2,1,1,1};

	private int arrowDistanceToObstacle = 10;

	private float arrowAppearDistance = 0.3f;

	private float arrowDisappearDistance = 0.4f;

	private float arrowStartPosition = 0.3f;

	private float arrowStopPosition = 0.9f;

	private float arrowFlyTime = 1.0f;

	private float deltaCenterX = 0.36f;

	private float deltaCenterY = 0.66f;

	void Start () {
		// Setup runs only if tutorial mode is already on at scene start; the first text card
		// loaded is text_11.
		if (GameController.IsTutorial) {

			arrowCurrentPosition = arrowStartPosition;

			if (arrowDirection.Length > 0) {

				tutorialArrow.guiTexture.texture = Resources.Load(string.Format ("Tutorial/arrow_1{0}", arrowDirection [0])) as Texture2D;
				tutorialText.guiTexture.texture = Resources.Load(string.Format ("Tutorial/text_1{0}", 1)) as Texture2D;

				tutorialText.guiTexture.pixelInset = Tools.ScaleRect(new Rect(0, 0, 200, 100), true);
				tutorialArrow.guiTexture.pixelInset = Tools.ScaleRect(new Rect(0, 0, 100, 100), true);
			}
		}
	}
	
	void Update ()
	{

		if (GameController.IsTutorial && !GameController.IsSurvival) {

			if(!PersonController.stopped && !GameController.IsPaused)
			{
				// The arrow is armed once, when the player is exactly 10 parts before the current
				// obstacle. It starts transparent so that the fade-in below controls how it
				// appears.
				if (ObstaclesController.Instance.tutorialObstaclePositions [arrowNumber] - PersonController.Instance.CurrentTerrainPart.IndexNumber == arrowDistanceToObstacle && !showArrow) {
					showArrow = true;
					arrowCurrentPosition = arrowStartPosition;
					tutorialArrow.guiTexture.color = new Color (tutorialText.guiTexture.color.r, tutorialText.guiTexture.color.g, tutorialText.guiTexture.color.b, 0.0f);
					tutorialArrow.guiTexture.texture = Resources.Load (string.Format ("Tutorial/arrow_1{0}", arrowDirection [arrowNumber])) as Texture2D;
					arrowTime = Time.time;
				}
				if (showArrow) {
					// Lerp clamps its fraction, so the arrow travels from 0.3 to 0.9 over one
					// second and then stays at 0.9.
					arrowCurrentPosition = Mathf.Lerp (arrowStartPosition, arrowStopPosition, (Time.time - arrowTime) / arrowFlyTime);
					switch (arrowDirection [arrowNumber]) {
					case 1:
						tutorialArrow.position = new Vector3 (deltaCenterX, arrowCurrentPosition, 0);
						break;
					case 2:
						tutorialArrow.position = new Vector3 (deltaCenterX, 1 - arrowCurrentPosition, 0);
						break;
					case 3:
						tutorialArrow.position = new Vector3 (1 - arrowCurrentPosition, deltaCenterY, 0);
						break;
					case 4:
						tutorialArrow.position = new Vector3 (arrowCurrentPosition, deltaCenterY, 0);
						break;
					}
					if (arrowCurrentPosition <= arrowStartPosition + arrowAppearDistance) {
						tutorialArrow.guiTexture.color = new Color (tutorialArrow.guiTexture.color.r, tutorialArrow.guiTexture.color.g, tutorialArrow.guiTexture.color.b, Mathf.Lerp (0, 1, (arrowCurrentPosition - arrowStartPosition) / arrowAppearDistance));
					}
					// Fade-in spans 0.3 to 0.6 and fade-out spans 0.5 to 0.9. In the overlap the
					// fade-out runs last and wins, so at 0.55 alpha is 0.875 rather than 0.833.
					if (arrowCurrentPosition >= arrowStopPosition - arrowDisappearDistance) {
						tutorialArrow.guiTexture.color = new Color (tutorialArrow.guiTexture.color.r, tutorialArrow.guiTexture.color.g, tutorialArrow.guiTexture.color.b, Mathf.Lerp (0, 1, (arrowStopPosition - arrowCurrentPosition) / arrowDisappearDistance));
					}
					// When its flight ends the arrow hides and moves on to the next obstacle; at
					// the last obstacle arrowNumber stays where it is.
					if (arrowCurrentPosition - arrowStopPosition == 0) {
						showArrow = false;
						if (ObstaclesController.Instance.tutorialObstaclePositions.Length > arrowNumber + 1) {
							arrowNumber++;
						}
					}
				}
				// The bounds check stops textNumber from indexing past the last card.
				if (textNumber <= textPosition.Length - 1 && PersonController.Instance.CurrentTerrainPart.IndexNumber == textPosition [textNumber]) {
					showText = true;
					tutorialText.guiTexture.texture = Resources.Load (string.Format ("Tutorial/text_1{0}", textNumber + 1)) as Texture2D;
					textTime = Time.time;
					textNumber++;
				}
				if (showText) {
					// With 3 s shown and 1.2 s fades, alpha rises for 1.2 s, is left unchanged
					// until 1.8 s, then falls until 3 s.
					if (Time.time < textTime + textFadeTime) {
						tutorialText.guiTexture.color = new Color (tutorialText.guiTexture.color.r, tutorialText.guiTexture.color.g, tutorialText.guiTexture.color.b, Mathf.Lerp (0, 1, (Time.time - textTime) / textFadeTime));
					} else if (Time.time > textTime + textShowTime - textFadeTime) {
						tutorialText.guiTexture.color = new Color (tutorialText.guiTexture.color.r, tutorialText.guiTexture.color.g, tutorialText.guiTexture.color.b, Mathf.Lerp (0, 1, (textTime + textShowTime - Time.time) / textFadeTime));
					}
					if (Time.time > textTime + textShowTime) {
						showText = false;
						// Only the end of the last card turns the tutorial off and stores 0 under
						// "Tutorial".
						if(textNumber >= textPosition.Length)
						{
							GameController.IsTutorial = false;
							PlayerPrefs.SetInt("Tutorial", 0);
							PlayerPrefs.Save();
						}
					}
				}
			}
			else
			{
			// While the player is stopped or the game is paused, both hints turn transparent, but
			// their Time.time timers keep running.
			tutorialText.guiTexture.color = new Color (tutorialText.guiTexture.color.r, tutorialText.guiTexture.color.g, tutorialText.guiTexture.color.b, 0.0f);
			tutorialArrow.guiTexture.color = new Color (tutorialText.guiTexture.color.r, tutorialText.guiTexture.color.g, tutorialText.guiTexture.color.b, 0.0f);
			}
		}
	}

	public class Messages{

		private float time;
		private string name;
	}
}
