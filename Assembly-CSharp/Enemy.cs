using UnityEngine;

public class Enemy : MonoBehaviour {

	public AudioClip fire;
	public AudioClip death;
	/// <summary>
	/// Static, so every Enemy instance shares one health value.
	/// </summary>
	public static int health = 100;
	public static bool die = false;
	public GUITexture gameOver;
	public GameObject gun;
	public GUIText healthText;
	public GameObject cursor;
	public AudioClip gameOverSound;
	public float eneymThreshold;
	public GUITexture pause;
	
	// Use this for initialization
	public virtual void  Start (){
		// A new game starts at full health with time running, also after a game over.
		health = 100;
		Time.timeScale = 1;
	}

	public virtual void  ShootSound (){
		
		audio.PlayOneShot(fire);
		// Each shot costs 5 health, so 20 shots take it from 100 to 0.
		health -= 5;
		if(health <= 0)
		{
			audio.PlayOneShot(gameOverSound);
			gameOver.active = true;
			gun.active = false;
			pause.gameObject.SetActive(false);
			cursor.active = false;
			// A time scale of zero stops time-driven play once the game is over.
			Time.timeScale = 0;
			print("gameOver");
			Debug.Log("Total score"+Move1.killCount*100);

		}
		healthText.text = health.ToString("f0");
		print("health"+health);
	}
	
	public virtual void  DeathSound (){
		
		audio.PlayOneShot(death);
	}
	
	public virtual void  DestroyObject (){
		
		Debug.Log("died");
		die = true;
	}
	
	public virtual void  SetXYPos (){
		// Moves the enemy along x by eneymThreshold.
		Vector3 pos = gameObject.transform.position;
		pos.x += eneymThreshold;
		gameObject.transform.position = pos;
		DeathSound();
	
	}

	// Update is called once per frame
	public virtual void  Update (){
	
	}
}
