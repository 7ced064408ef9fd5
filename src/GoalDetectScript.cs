/*
 * Shared by the detector triggers and the goal line. Each detector named Detector1 to Detector3
 * shows its point picture and raises the level's stored score in PlayerPrefs, keyed by scene name,
 * but only when the new score beats the stored one. GoalLine stops the ball, shows the end
 * buttons, plays the goal sound and vibrates.
 */
using UnityEngine;

public class GoalDetectScript : MonoBehaviour {

	private Rigidbody rb;
	private GUITexture level;
	private GUITexture exit;
	private BallMovementScript bms;
	private GUIText debug;
	private BallSoundScript bss;
	private int points;
	private GUITexture pointsPicture;
	private bool goalHit;

	void Start () 
	{
		rb = GameObject.Find("Ball").GetComponent<Rigidbody>();
		level = GameObject.Find("LevelButton").GetComponent<GUITexture>();
		exit = GameObject.Find("ExitButton").GetComponent<GUITexture>();
		bms = rb.GetComponent<BallMovementScript>();
		bss = rb.GetComponentInParent<BallSoundScript>();
		debug = GameObject.Find("Debug").GetComponent<GUIText>();

		points = 0;
		pointsPicture = GameObject.Find("PointsPicture").GetComponent<GUITexture>();
		pointsPicture.pixelInset = new Rect(Screen.width/2 - 75, Screen.height - 120,  143, 68);
		goalHit = false;
	}

	void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.name == "Ball")
		{
			// Set for every detector, not only GoalLine. MoveObstacleSidewaysScript stops moving
			// obstacles once this reads true.
			goalHit = true;
			try{
				// A missing or non-numeric stored value leaves points unchanged, starting at 0.
				// For example, an unplayed level reads as 0, so any detector writes its score.
				points = int.Parse(PlayerPrefs.GetString(Application.loadedLevelName));
			} catch{
			}
		    if(this.name == "Detector1") 
			{ 
				pointsPicture.texture = Resources.Load("WorldPictures/1points") as Texture2D;
				if(points <= 1){
					PlayerPrefs.SetString(Application.loadedLevelName, "1"); }
			}
			if(this.name == "Detector2") 
			{ 
				pointsPicture.texture = Resources.Load("WorldPictures/2points") as Texture2D;
				if(points < 2){
					PlayerPrefs.SetString(Application.loadedLevelName, "2"); }
			}
			if(this.name == "Detector3") 
			{
				pointsPicture.texture = Resources.Load("WorldPictures/3points") as Texture2D;
				if(points < 3){
					PlayerPrefs.SetString(Application.loadedLevelName, "3"); }
			}
			if(this.name == "GoalLine") 
			{
				rb.useGravity = false;
				rb.velocity = Vector3.zero;
				rb.freezeRotation = true;
			  
				this.bms.canMoveIsFalse();
				this.level.enabled = true;
				this.exit.enabled = true;
				this.pointsPicture.enabled = true;
				this.bss.playGoalEffect();
				Handheld.Vibrate();
			}
		}
	}

	public bool getGoalHit()
	{
		return goalHit;
	}
}
