/*
 * Button handler: a press plays a click and shows the pressed texture; a release restores the
 * normal texture and opens a store page.
 */
using UnityEngine;
[System.Serializable]
public class More : MonoBehaviour {

public GUITexture more;
public Texture2D[]  more_tex;
public AudioClip click;
public GameObject revLink;

public void Start () {

}

public void Update () {

}

public void OnMouseUp () {
    more.texture = more_tex[0];
    Application.OpenURL("https://play.google.com/store/apps/developer?id=SelsaTra+Labs");

}

public void OnMouseDown () {
    audio.PlayOneShot(click);
    more.texture = more_tex[1];
}
}
