using UnityEngine;

public class StartController : MonoBehaviour {

	public GameObject background;
	public GameObject play;

	// Use this for initialization
	void Start () {
		resizeBG ();
	}
	
	// Update is called once per frame
	void Update () {
		// On Android the back key arrives as Escape.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
		// Unity also reports a single-finger tap as mouse button 0, so this one check covers touch
		// screens too.
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
			// Only a collider tagged Play starts the game.
			if (hit && hit.collider.tag == "Play"){
				GetComponent<AudioSource> ().Play ();
				Application.LoadLevel ("Main");
			}
		}
	}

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
