/*
 * Drives a tap-to-shoot gun. Each left click fires a ShootAnim coroutine while bullets remain,
 * recomputes the score from the static killCount, and saves a per-level high score in PlayerPrefs
 * under "highScore" plus num. ShootAnim hit-tests the click with Physics2D, counts Enemy hits and
 * shots fired, and starts ReloadAnim when the magazine empties. While the button is held, the
 * object follows the cursor.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Move1 : MonoBehaviour {

public float speed = 1.5f;
public float rotationSpeed = 90;
public  static int Limit = 230;

private Vector3 pos;
private Quaternion qTo;
public bool down;

public float yThreshold;

public bool bounry;

public Texture2D shootGun, gun;
public GUITexture playerGun;
public AudioClip shootSound, reloadSound;
public int bullets = 15;
public Texture2D[] reload;
public  Animator animator;
public GUIText scoreText;
public static int score;
int highScore;
public GUIText bulletText;
public GUIText highScoreText;
public int shots;
public GUIText killsText;
public static string totalkills;
public static int killCount;
public int counter;
public int accuracy;
public GUIText accuracyText;
public GUIText shotsText;

public int num;


void Start ()
{
    highScore = PlayerPrefs.GetInt("highScore"+num);
    // A new game counts its kills from zero.
    killCount = 0;
    pos = transform.position;
    qTo = transform.rotation;
}

void Update () {

		if( Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("SceneSelection");
		}
    if (Input.GetMouseButtonDown(0))
    {
        pos.y = Mathf.Clamp(Input.mousePosition.y, 5, 172);
        pos.x = Input.mousePosition.x;
        down = true;
        pos.z = transform.position.z - Camera.main.transform.position.z;
        pos = Camera.main.ScreenToWorldPoint(pos);
        if(bullets > 0)
        StartCoroutine(ShootAnim());


        // ShootAnim runs synchronously up to its first yield, so killCount already includes a hit
        // from this same click.
        score = killCount*100;
        scoreText.text = score.ToString("f0");


        animator.SetInteger("Hurt", 1);

        // A stored value of zero is always overwritten, even by a zero score; otherwise only a
        // higher score is saved.
        if (highScore == 0)
        {
           highScore = score;
            PlayerPrefs.SetInt("highScore" + num, highScore);
        }
        else if (highScore < score )
        {
            highScore = score;
            PlayerPrefs.SetInt("highScore"+num, highScore);
        }
    }

    // Re-read every frame, so the label always shows what is stored for this level.
    highScore = PlayerPrefs.GetInt("highScore"+num);
    highScoreText.text = highScore.ToString("f0");

    if (Input.GetMouseButtonUp(0))
        down = false;

    float yPos;
    if (down)
    {
        pos.x = pos.x + 4.2f;

        if (transform.position.y <= 0.7f)
        {
            
            pos.y = pos.y + yThreshold;
        }
        yPos = Mathf.Clamp((Input.mousePosition.y + 100) / Screen.height, 0f, 0.7f);
        // For example, if Screen.height is 480 and the mouse y is 188, (188+100)/480 gives 0.6, so
        // y becomes 0.725; the clamp keeps y between 0.125 and 0.825.
        transform.position = new Vector3(Input.mousePosition.x / Screen.width + 0.05f, yPos + .125f, 100);
        

    }
}

public IEnumerator ShootAnim ()
{

    if (Input.GetMouseButtonDown(0))
    {
        Vector2 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        Collider2D hitCollider = Physics2D.OverlapPoint(mousePosition);

        if (hitCollider != null)
        {

            // shots counts only Enemy hits; counter counts every shot fired.
            if(hitCollider.transform.tag == "Enemy")
            {
                Animator enemyAnimator = hitCollider.gameObject.GetComponent("Animator")as Animator;
                enemyAnimator.SetInteger("Hurt", 1);
                shots++;
                killsText.text = shots.ToString("f0");
                totalkills = killsText.text;
                // killCount is parsed back from the label text, so it ends up equal to shots.
                killCount = int.Parse (totalkills);
                Debug.Log("aaa" + killCount*100);
            }
        }



    }


    bullets -=1;
counter++;
    shotsText.text = counter.ToString("f0");
// Integer division truncates: 2 hits from 3 shots gives 66. counter has just been incremented, so
// it is at least 1.
accuracy = (shots*100) / counter;
  
accuracyText.text = accuracy.ToString("f0") + "%";

    playerGun.texture = shootGun;
    audio.PlayOneShot(shootSound);
	    yield return new WaitForSeconds(0.02f);
	playerGun.texture = gun;
    if(bullets == 0)
    StartCoroutine(ReloadAnim());
    bulletText.text = bullets.ToString("f0");


}

public IEnumerator ReloadAnim(){
	// -1 keeps the bullets > 0 check in Update from firing during the reload, and keeps the
	// bullets == 0 check from starting a second reload.
	bullets = -1;
	audio.PlayOneShot(reloadSound);
	for(int i = 0;i < reload.Length;i++){
		playerGun.texture = reload[i];
		yield return new WaitForSeconds(0.03f);
	}
	playerGun.texture = gun;
	bullets = 15;

}

void OnMouseDown (){
}

}
