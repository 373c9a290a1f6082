/*
 * Start-screen play button. A press activates the ad object, plays a click and shows the pressed
 * texture; a release loads scene selection. Escape closes the ad panel when it is active and
 * otherwise quits.
 */
using UnityEngine;
[System.Serializable]
public class Play : MonoBehaviour {

public GUITexture play;
public Texture2D[]  play_tex;
public AudioClip click;
public GameObject adPanel;
public GameObject admob;
public void Start() {
admob.active = false;
}

public void Update () {
    if (Input.GetKeyDown(KeyCode.Escape) && adPanel.active == true)
        adPanel.active = false;
    else if(Input.GetKeyDown(KeyCode.Escape) && adPanel.active == false)
            Application.Quit();


}


public void OnMouseUp () {
    play.texture = play_tex[0];
    Application.LoadLevel("SceneSelection");
}

public void OnMouseDown () {
    admob.active = true;
    audio.PlayOneShot(click);
    play.texture = play_tex[1];
}
}
