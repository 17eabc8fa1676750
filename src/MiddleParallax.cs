/*
 * Tweens this layer's y over 40 frames toward a target, skipping targets at or below a floor 1.5
 * units beneath BlockTrump unless told to ignore it.
 */
using UnityEngine;
using System.Collections;

public class MiddleParallax : MonoBehaviour {

	float minScroll;

	void Start () {
		minScroll = GameObject.Find ("BlockTrump").transform.position.y - 1.5f;
	}
	
	void Update () {

	}

	public void MoveUp(float moveToY, bool ignoreMinScroll = false) {
		StartCoroutine (MoveUpRoutine (moveToY, ignoreMinScroll));
	}

	public IEnumerator MoveUpRoutine(float moveToY, bool ignoreMinScroll) {
		if (ignoreMinScroll || moveToY > minScroll) {
			// Only 0.85 of the target's height above the floor is applied: floor 2 and target 4
			// give y 1.7.
			Vector3 endPos = new Vector3 (transform.position.x, 0.85f * (moveToY - minScroll), transform.position.z);
			Vector3 startPos = transform.position;
			for (int i = 0; i < 40; i++) {
				transform.position = Vector3.Lerp (startPos, endPos, (i + 1) / 40.0f);
				yield return null;
			}
		}
	}
}
