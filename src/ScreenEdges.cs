/*
 * At startup, places two collider transforms just outside the main camera's left and right view
 * edges, level with the camera, at zPosition.
 */
using UnityEngine;

public class ScreenEdges : MonoBehaviour
{
	public float colDepth = 4.0f;
	public float zPosition;
	private Vector2 screenSize;
	public Transform leftCollider;
	public Transform rightCollider;

	private Vector3 cameraPos;

	void Start()
	{
		this.cameraPos = Camera.main.transform.position;
		// Half the visible world width, e.g. a 10-unit span gives 5.
		screenSize.x = Vector2.Distance (
			Camera.main.ScreenToWorldPoint(Vector2.zero), 
			Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0))) * 0.5f;
		screenSize.y = Vector2.Distance (
			Camera.main.ScreenToWorldPoint(Vector2.zero), 
			Camera.main.ScreenToWorldPoint(new Vector2(0, Screen.height))) * 0.5f;
		// Pushes past the edge by a tenth of x scale: camera x 0, half width 5, scale 2 gives 5.2.
		this.rightCollider.position = new Vector3 (cameraPos.x + screenSize.x + this.rightCollider.localScale.x*0.1f, cameraPos.y, zPosition);
		this.leftCollider.position = new Vector3 (cameraPos.x - screenSize.x - this.leftCollider.localScale.x*0.1f, cameraPos.y, zPosition);
	}
}
