/*
 * Shows a one-time new-highscore message when the score passes both the stored highest score and
 * 1000. Update starts the animation and plays the sound, then each frame slides the GUI texture in
 * from the left while fading it up, holds it, and slides and fades it out to the right. A stopped
 * player or a paused game hides the texture.
 */
using UnityEngine;

public class NewHighscore : MonoBehaviour {
	
	private const float showTime = 1.5f;
	private const float flyTime = 1f;
	private const int minHighscore = 1000;
	private float messageX = 0.25f;
	private const float startX = -1f;
	private const float finishX = 1.7f; 
	private bool started = false; 
	private float currentX;
	private float currentAlpha;
	private float startTime;
	public static NewHighscore Instance;
	public bool showHighscore = true;
	public AudioClip highscoreSound;
	private float screenMultiplier;
	
	void Awake() {
		Instance = this;
	}
	void Start () {
		this.highscoreSound = SoundsProperties.Instance.highscoreSound;
		// Scales the resting x to screen height, so at 1820 pixels the multiplier is 2 and
		// messageX becomes 0.5.
		this.screenMultiplier = Screen.height / 910.0f;
		messageX *= screenMultiplier;
		this.started = false;
	}
	
	

	void Update () {
		// Re-arms the message once the score drops below 1000; a score of exactly 1000 neither
		// re-arms nor triggers it.
		if(StatsController.Instance.Score<minHighscore) this.showHighscore = true;
        if (PersonController.stopped)
        {
            transform.guiTexture.color = new Color(transform.guiTexture.color.r,
                                                   transform.guiTexture.color.g,
                                                   transform.guiTexture.color.b, 0);
        }
        else
        {
		    if (!GameController.IsPaused) {
		        if(StatsController.Instance.Score>StatsController.Instance.HighestScore && this.showHighscore && this.started == false && StatsController.Instance.Score>minHighscore) {// NEW HIGHSCORE!!!
		            this.started = true;
		            this.transform.position = new Vector3(startX, this.transform.position.y, this.transform.position.z);
		            this.currentX = this.transform.position.x;
		            this.currentAlpha = 0;
		            this.startTime = Time.time;
		            AudioController.PlaySound(this.highscoreSound);
                }
		
		        if(this.started) {
		            if(Time.time <= this.startTime + flyTime) {
		                this.currentX = Mathf.Lerp (startX, this.messageX, (Time.time-this.startTime)/flyTime);
		                // Alpha runs from -2 to 1, so the texture stays invisible for the first
		                // two thirds of a second; at 0.5 s alpha is -0.5.
		                this.currentAlpha = Mathf.Lerp (-2, 1, (Time.time-this.startTime)/flyTime);
		            }
		            // From 1 s to 2.5 s neither branch runs, holding x at messageX and alpha at 1.
		            if(Time.time > this.startTime + flyTime + showTime) {
		                this.currentX = Mathf.Lerp (this.messageX, finishX, (Time.time-this.startTime-flyTime-showTime)/flyTime);
		                this.currentAlpha = Mathf.Lerp (1, -2, (Time.time-this.startTime-flyTime-showTime)/flyTime);
		            }
		            this.transform.position = new Vector3(this.currentX, this.transform.position.y, this.transform.position.z);
		            this.transform.guiTexture.color = new Color(this.transform.guiTexture.color.r,
		                                                        this.transform.guiTexture.color.g,
		                                                        this.transform.guiTexture.color.b, this.currentAlpha);
               
		            // Ends after 3.5 s, and clearing showHighscore stops replays until the score
		            // falls below 1000.
		            if(Time.time > this.startTime + flyTime + showTime + flyTime) {
		                this.started = false;
		                this.showHighscore = false;
		            }
		        }
		    }
		    else {
		        transform.guiTexture.color = new Color(transform.guiTexture.color.r, transform.guiTexture.color.g, transform.guiTexture.color.b, 0);
		    }
        }
    }
}
