/*
 * Places this object 0.9 units inside the bottom-left of an origin-centred camera view.
 */
using UnityEngine;

public class LeftPosition : MonoBehaviour {

	void Start () {
		float height = 2.0f * Camera.main.orthographicSize;
		float width = height * Camera.main.aspect;

		transform.position = new Vector3 (-0.5f * width + 0.9f, -0.5f * height + 0.9f, 0.0f);
	}
}
