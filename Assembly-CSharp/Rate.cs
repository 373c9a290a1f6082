/*
 * Rate button: a press plays a click and shows the pressed texture; a release restores the normal
 * texture and opens the app's store page.
 */
using UnityEngine;
[System.Serializable]
public class Rate : MonoBehaviour {

public GUITexture rate;
public Texture2D[]  rate_tex;
public AudioClip click;

public void Start () {
    
}

public void Update () {

}

public void OnMouseUp () {
    rate.texture = rate_tex[0];
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ds.dShooter");
    
}

public void OnMouseDown () {
    audio.PlayOneShot(click);
    rate.texture = rate_tex[1];
}
}
