// Small working replacement of the swipe control that the level selection uses (outside code that
// can't be had here): only what ScenePlay reads and the scene sets. Compiled with the C# part.
using UnityEngine;

public class SwipeControl : MonoBehaviour {
	public int currentValue;
	public int maxValue;
	float downX;

	// A swipe to the left steps to the next value, a swipe to the right steps back.
	void Update () {
		if (Input.GetMouseButtonDown(0))
			downX = Input.mousePosition.x;
		if (Input.GetMouseButtonUp(0) && Input.mousePosition.x != downX)
			currentValue = (int)Mathf.Clamp(currentValue + (Input.mousePosition.x < downX ? 1 : -1), 0, maxValue);
	}
}
