/*
 * Level-start button for a swipe-based level picker. A press plays a click and shows the pressed
 * texture; a release loads the scene that matches the SwipeControl's current value.
 */
using UnityEngine;

[System.Serializable]
public class ScenePlay : MonoBehaviour {

public SwipeControl swipeCtrl;

public GUITexture play;
public Texture2D[]  play_tex;
public AudioClip click;

void Awake()
{
	// If no SwipeControl was assigned, the one on this same GameObject is used; OnMouseUp reads
	// it.
	if ( !swipeCtrl ) 
		swipeCtrl = GetComponent( "SwipeControl" ) as SwipeControl;
}

public void Start () {

}

public void Update () {
}

public void OnMouseUp () {
    play.texture = play_tex[0];
    print("dis");
    // Values 0 to 5 map to level1 through level6; 6 only logs, and any other value loads nothing.
    if (swipeCtrl.currentValue ==0)
    {
        Application.LoadLevel("level1");
        print("level1");
    }
        
   else if(swipeCtrl.currentValue ==1)
        Application.LoadLevel("level2");


   else if (swipeCtrl.currentValue == 2)
    {
        Application.LoadLevel("level3");
        print("level3");
    }
        

   else if (swipeCtrl.currentValue == 3)
        Application.LoadLevel("level4");

        else if(swipeCtrl.currentValue ==4)
        Application.LoadLevel("level5");

        else if(swipeCtrl.currentValue == 5)
        Application.LoadLevel("level6");
        else if(swipeCtrl.currentValue ==6)
        Debug. Log("Level7");
}

public void OnMouseDown () {
    
    audio.PlayOneShot(click);
    play.texture = play_tex[1];
}
}
