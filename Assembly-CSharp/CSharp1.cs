using UnityEngine;

// The message that MessageOverlay shows; the scene sets it.
public class CSharp1 : MonoBehaviour {
	public string message;
}
