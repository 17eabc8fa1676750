/*
 * Loops hair sprites by level time until LoseToupee swaps in the bald sprite once and slides the
 * object named Toupee down-right from here.
 */
using UnityEngine;
using System.Collections;

public class Hair : MonoBehaviour {
	public Sprite baldSprite;
	public Sprite[] sprites;
	public float framesPerSecond;

	SpriteRenderer spriteRenderer;

	bool bald = false;

	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer>();
	}

	void Update () {
		if (!bald) {
			// At 10 fps, 2.35 s gives frame 23; with 8 sprites, 23 % 8 picks index 7.
			int frame = (int)(Time.timeSinceLevelLoad * framesPerSecond);
			frame = frame % sprites.Length;
			spriteRenderer.sprite = sprites [frame];
		}
	}

	public IEnumerator LoseToupee() {
		if (!bald) {
			bald = true;
			spriteRenderer.sprite = baldSprite;

			GameObject toupee = GameObject.Find ("Toupee");
			toupee.transform.position = transform.position;
			for (int i = 0; i < 250; i++) {
				toupee.transform.position = new Vector3(toupee.transform.position.x + 0.03f, toupee.transform.position.y - 0.04f, toupee.transform.position.z);
				yield return null;
			}
		}
	}
}
