/*
 * Each GUI pass shows the sibling CSharp1 component's message as a label near the top left.
 */
using UnityEngine;

public class MessageOverlay : MonoBehaviour {
	private CSharp1 csScript;

	// Use this for initialization
	public virtual void  Awake (){
		csScript = (CSharp1)GetComponent("CSharp1");
	}
	
	public virtual void  OnGUI (){
		GUI.Label(new Rect(10,30, 500, 20), csScript.message);
	}
}
