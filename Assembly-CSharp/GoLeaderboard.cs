using UnityEngine;

public class GoLeaderboard : MonoBehaviour {
	public GUITexture play1;

	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	public virtual void  OpenMain (){
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// Releasing the mouse over this object opens the leaderboard scene.
	/// </summary>
	public virtual void OnMouseUp (){
		Application.LoadLevel("leaderboard");
	}
}
