/*
 * Scrolls a row of copies of one sprite endlessly past the main camera. Start clones InfiniteGO
 * side by side, against the scroll direction, until the row covers ScreenWidth, and keeps the
 * pieces in a linked list in order. Update moves this object along x each frame. Once the first
 * piece has fully passed the camera on the trailing side, it is moved one width beyond the last
 * piece and to the list's end.
 */
using UnityEngine;
using System.Collections.Generic;

public class InfiniteScroll : MonoBehaviour {



	public GameObject InfiniteGO;
	public float speed = 10f;
	public bool Right2Left = true;
	public float ScreenWidth = 21;
	private float dir;
	float width;

	LinkedList<Transform> backgroundPart;

	// Use this for initialization
	void Start () {
		// With dir -1 the row moves right to left, and clones are placed at -width*dir, which puts
		// them to the right.
		if (Right2Left)
			dir = -1;
		else
			dir = 1;

		width = InfiniteGO.GetComponent<SpriteRenderer>().bounds.size.x;
		float currentWidth = width;

		backgroundPart = new LinkedList<Transform>();
		backgroundPart.AddLast(InfiniteGO.transform);

		// do-while adds at least one clone; with width 8 and ScreenWidth 21, clones go at offsets
		// 8 and 16, stopping at 24, for three pieces.
		do {
			GameObject g = (GameObject) Instantiate(InfiniteGO, new Vector3(InfiniteGO.transform.position.x - currentWidth*(dir), InfiniteGO.transform.position.y, InfiniteGO.transform.position.z),Quaternion.identity);
			g.transform.SetParent(this.transform);
			backgroundPart.AddLast(g.transform);
			currentWidth += width;
		
		} while(currentWidth < ScreenWidth);
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 movement  = new Vector3 (
			speed * dir ,
			0,
			0);
		movement *= Time.deltaTime;
		
		this.transform.Translate(movement);

		if (Right2Left) {
				Transform first = backgroundPart.First.Value;
				if (first != null) {
						if (first.position.x < Camera.main.transform.position.x) {
								// Recycled only once first.position.x + width is left of the
								// camera's x, so the piece is a full width past it.
								if (first.position.x + width < Camera.main.transform.position.x) {
										
										Transform last = backgroundPart.Last.Value;
										Vector3 p = last.transform.position;

										first.position = new Vector3 (p.x + width,first.position.y,first.position.z);
					
										backgroundPart.Remove (first);
										backgroundPart.AddLast (first);
								}
						} 
				}
		}
		else {
			Transform first = backgroundPart.First.Value;
			if (first != null) {
				// Mirror case: a piece is recycled once its x exceeds the camera's x plus
				// ScreenWidth, and it is placed one width before the last piece.
				if (first.position.x + width > Camera.main.transform.position.x + ScreenWidth) {
					if (first.position.x > Camera.main.transform.position.x + ScreenWidth) {
						
						Transform last = backgroundPart.Last.Value;
						Vector3 p = last.transform.position;
						
						first.position = new Vector3 (p.x - width,first.position.y,first.position.z);

						backgroundPart.Remove (first);
						backgroundPart.AddLast (first);
					}
				} 
			}
		}



	}
}
