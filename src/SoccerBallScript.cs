using UnityEngine;

public class SoccerBallScript : MonoBehaviour {

	public GameObject background;
	public Rigidbody2D rb2D;
	public int score;
	public GUIText scoretext;
	public GUIText highscoretext;
	public float liftForce = 2000;
	public float originalWidth = 432f;

	// Use this for initialization
	void Start () {
		//resize the background as desired.
		resizeBG ();

		rb2D = GetComponent<Rigidbody2D> ();
		score = 0;
		// Shows 0 until a high score has been saved.
		highscoretext.text = "High Score:  " + PlayerPrefs.GetInt ("highscore", 0);
	}

	void Update() {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("Start");
		}
	}
	
	void LateUpdate () {
		//handle ball up on touch.
		if (Input.touchCount > 0){
			// Only the first finger's initial contact counts, so holding or dragging never scores
			// twice.
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				RaycastHit2D hit;
				Vector2 mypos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);  
				hit = Physics2D.Raycast(mypos, Vector2.zero);
				if (hit) {
					if (hit.transform.gameObject.tag == "Ball"){
						GetComponent<AudioSource> ().Play ();
						//increment score when hit on the ball.
						score++;
						scoretext.text = score.ToString ();
						//this section determines which touch point on the ball is touched and force is applied accordingly.
						//this gives uniformity irrespective of orientation (portrait/landscape).
						Vector2 mycenter = this.transform.position;
						Vector2 direction = (mycenter-mypos).normalized;
						// Clearing velocity first gives every tap the same lift, however fast the
						// ball was falling.
						rb2D.velocity = Vector2.zero;
						// A touch below the centre pushes away from it, upward; a touch above uses
						// the reverse, so the push still has an upward part. A touch exactly on
						// the centre gives a zero direction, so only torque applies.
						if (mycenter.y > mypos.y) {
							rb2D.AddForce(direction * liftForce);
							rb2D.AddTorque (50);
						}
						else {
							rb2D.AddForce(-direction * liftForce);
							rb2D.AddTorque (-50);
						}
					}
				} 
			}
		}
	}

	/// <summary>
	/// Stretches the background to fill the camera view; e.g. orthographicSize 5 on 1080x1920 gives
	/// 10 units high by 5.625 wide.
	/// </summary>
	void resizeBG() {
		var bg = background.GetComponent<SpriteRenderer> ();
		float spriteWidth = bg.sprite.bounds.size.x;
		float spriteHeight = bg.sprite.bounds.size.y;
		
		// calculate the game world height of our enlarged sprite
		float worldScreenHeight = Camera.main.orthographicSize * 2;
		
		// calculate the game world width from the screen aspect ratio
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width ;
		
		// assign the scaling factor
		background.transform.localScale = new Vector3 (worldScreenWidth / spriteWidth, worldScreenHeight / spriteHeight, 0);
	}
}
