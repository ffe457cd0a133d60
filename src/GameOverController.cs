/*
 * When an object tagged "Ball" enters this trigger, plays the attached sound, waits one second,
 * saves the ball script's score as "highscore" if it beats the stored value, then reloads "Main".
 */
using UnityEngine;
using System.Collections;

public class GameOverController : MonoBehaviour {

	public GameObject gameControllerObject;
	private SoccerBallScript gameController;

	// Use this for initialization
	void Start () {
		gameController = gameControllerObject.GetComponent<SoccerBallScript>();
	}
	
	void OnTriggerEnter2D (Collider2D coll) {
		if (coll.gameObject.tag == "Ball") {
			GetComponent<AudioSource> ().Play ();
			StartCoroutine (GameOver ());
		}
	}

	IEnumerator GameOver () {
		yield return new WaitForSeconds(1.0F);
		//check highscore, save if highscore.
		if (gameController.score > PlayerPrefs.GetInt ("highscore")) {
			// The missing key reads as 0 above, so any positive first score is saved.
			PlayerPrefs.SetInt ("highscore", gameController.score);
		}
		Application.LoadLevel ("Main");
	}
}
