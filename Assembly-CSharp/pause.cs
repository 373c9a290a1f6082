/*
 * Toggles between a pause menu and the play view, and loads scenes by name to restart a numbered
 * level or return to the main menu.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	public GameObject pausemenu;
	public GameObject playmen;
	public GUITexture LogoTexture;

	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	/// <summary>
	/// Runs when a mouse click is released over this object's collider; it shows pausemenu and
	/// hides playmen, and Resume undoes this.
	/// </summary>
	public virtual void OnMouseUp (){
		pausemenu.gameObject.SetActive(true);
		playmen.gameObject.SetActive(false);
	}
	
	public virtual void Resume (){
		playmen.gameObject.SetActive(true);
		pausemenu.gameObject.SetActive(false);
	}

 
	public virtual void Restart1 (){
		Application.LoadLevel("level1");
	}
	public virtual void Restart2 (){
		Application.LoadLevel("level2");
	}
	public virtual void Restart3 (){
		Application.LoadLevel("level3");
	}
	public virtual void Restart4 (){
		Application.LoadLevel("level4");
	}
	public virtual void Restart5 (){
		Application.LoadLevel("level5");
	}
	public virtual void Restart6 (){
		Application.LoadLevel("level6");
	}
	public virtual void Menuload() {
		Application.LoadLevel("MainMenu");
	}

}
