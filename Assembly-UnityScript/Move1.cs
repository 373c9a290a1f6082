/*
 * Runs a shooting game from the left mouse button: each press adds 100 to the score, may fire a
 * shot, and refreshes the score, high score, kill, shot and accuracy texts. A press starts
 * ShootAnim only while bullets remain. The coroutine's code up to its first yield runs inside that
 * same Update call, so GetMouseButtonDown is still true there and the enemy hit test can run.
 * ShootAnim starts ReloadAnim when the magazine empties. The high score is kept in PlayerPrefs
 * under a key ending in num, and JS1 reads the static kill count.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Move1 : MonoBehaviour
{
    public Move1()
    {
        speed = 1.5f;
        rotationSpeed = 90.0f;
        bullets = 15;
    }

    public virtual void Start()
    {
        highScore = PlayerPrefs.GetInt("highScore"+num);
        // A new game scores from zero.
        score = 0;

        pos = transform.position;
        qTo = transform.rotation;
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("SceneSelection");
		
        if(Input.GetMouseButtonDown(0))
        {
    	    // Mouse y is clamped to 5..172 pixels before conversion. z is set to the object's
    	    // depth from the camera, so ScreenToWorldPoint lands in the object's plane.
    	    pos.y = Mathf.Clamp(Input.mousePosition.y,5,172);
    	    pos.x = Input.mousePosition.x;
    	    down = true;
    	    
    	    pos.z = transform.position.z - Camera.main.transform.position.z;
    	    pos = Camera.main.ScreenToWorldPoint(pos);
    	    
    	    if(bullets>0)
    	    StartCoroutine_Auto(ShootAnim());
    	    
    	    // The score rises on every press, even with no bullets left or during a reload.
    	    score += 100;
    	    scoreText.text = score.ToString("f0");
    	    
    	    animator.SetInteger("Hurt",1);
    		
            if(highScore == 0)
            {
                highScore = score;
                PlayerPrefs.SetInt("highScore" + num, highScore);
            }
            else if(highScore < score)
            {
                highScore = score;
                PlayerPrefs.SetInt("highScore" + num, highScore);
            }
        }
            
        // The high score is read back from PlayerPrefs every frame, so the displayed value always
        // matches the saved one.
        highScore = PlayerPrefs.GetInt("highScore" + num);
        
        highScoreText.text = highScore.ToString("f0");
	    
        if(Input.GetMouseButtonUp(0))
            down = false;
        
        if(down)
	    {
		    pos.x = pos.x + 4.2f;
		   
		    if(transform.position.y <= 0.7f){
                    pos.y = pos.y + yThreshold;
            }
            
            // For example, with a screen height of 800, a mouse y of 300 gives 400/800 = 0.5,
            // while a mouse y of 600 gives 0.875, which is clamped to 0.7.
            float y = Mathf.Clamp((Input.mousePosition.y+100)/Screen.height,0, 0.7f);
            
	        transform.position = new Vector3(Input.mousePosition.x/Screen.width + 0.08f, y, 10);
	    }
    }

    public virtual IEnumerator ShootAnim()
    {
        
        if(Input.GetMouseButtonDown(0)){
        Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Collider2D hitCollider = Physics2D.OverlapPoint(mousePosition);
        
        if(hitCollider != null && hitCollider.transform.tag == "Enemy"){
            Animator enemyAnimator = (Animator) hitCollider.gameObject.GetComponent("Animator");
            enemyAnimator.SetInteger("Hurt", 1);
            shots ++;
            killsText.text = shots.ToString("f0");
            totalkills = killsText.text;
            // killCount ends up equal to shots after a round trip through the kills text.
            killCount = UnityBuiltins.parseInt(totalkills);
            Debug.Log("aaa" + (killCount * 100));
        }
       }
              
        bullets --;
        counter ++;
        shotsText.text = counter.ToString("f0");
        // Integer division rounds down, so 2 hits in 3 shots gives 200/3 = 66.
        accuracy = shots * 100/counter;
        accuracyText.text = accuracy.ToString("f0") + "%";
                
        playerGun.texture = shootGun;
        audio.PlayOneShot(shootSound);
        
        yield return new WaitForSeconds(.02f);
        
        playerGun.texture = gun;
        if(bullets == 0)
        StartCoroutine_Auto(ReloadAnim());
        
        bulletText.text = bullets.ToString("f0");
	}
	
	public virtual IEnumerator ReloadAnim()
    {
        // Holding bullets at -1 fails the bullets>0 check in Update, which blocks shooting until
        // the frames below finish and the count is restored to 15.
        bullets = - 1;
        audio.PlayOneShot(reloadSound);
        for (int i = 0; i < reload.Length; i++)
	    {
	        playerGun.texture = reload[i];
        
            yield return new WaitForSeconds(0.03f);
            
        }
        playerGun.texture = gun;
        bullets = 15;
    }
    
    public virtual void OnMouseDown()
    {
        
    }
    
    public virtual void Main()
    {
    }

    public float speed;
    public float rotationSpeed;
    private Vector3 pos;
    private Quaternion qTo;
    public bool down;
    public float yThreshold;
    public bool bounry;
    public Texture2D shootGun;
    public Texture2D gun;
    public GUITexture playerGun;
    public AudioClip shootSound;
    public AudioClip reloadSound;
    public int bullets;
    public Texture2D[] reload;
    public Animator animator;
    public GUIText scoreText;
    [NonSerialized]
    public static int score;
    private int highScore;
    public GUIText bulletText;
    public GUIText highScoreText;
    public int shots;
    public GUIText killsText;
    [NonSerialized]
    public static string totalkills;
    [NonSerialized]
    public static int killCount;
    public int counter;
    public int accuracy;
    public GUIText accuracyText;
    public GUIText shotsText;
    public int num;
}
