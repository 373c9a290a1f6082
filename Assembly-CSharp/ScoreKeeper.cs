using UnityEngine;

public class ScoreKeeper : MonoBehaviour {

	int Score11;
	int Score12;
	int Score13;
	int Score14;
	int Score15;
	public GUIText ScoreText1;
	public GUIText ScoreText2;
	public GUIText ScoreText3;	
	public GUIText ScoreText4;
	public GUIText ScoreText5;
	public int num1;
	// Set once this run's score has shifted the table and taken the top slot.
	bool placed;
	

	// Use this for initialization
	public virtual void  Start (){
		Score11 = PlayerPrefs.GetInt("Score11");
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		Debug.Log(Score11);
		Debug.Log("mov"+Score11);
		num1=Move1.killCount;
	// Runs every frame. A score above first place moves slots one to four down a place, drops the
	// old fifth and stores killCount*100 on top. For example, 7 kills gives 700. The shift is made
	// once: when the same run rises further, only its top slot is raised.
	if (Move1.killCount*100> PlayerPrefs.GetInt("Score11")) {
			if (!placed) {
				PlayerPrefs.SetInt("Score15", PlayerPrefs.GetInt("Score14"));
				PlayerPrefs.SetInt("Score14", PlayerPrefs.GetInt("Score13"));
				PlayerPrefs.SetInt("Score13", PlayerPrefs.GetInt("Score12"));
				PlayerPrefs.SetInt("Score12", PlayerPrefs.GetInt("Score11"));
				placed = true;
			}
				PlayerPrefs.SetInt("Score11", Move1.killCount*100);
		}
		
		// Reads all five slots again after any shift so the labels match the stored table.
		Score11 = PlayerPrefs.GetInt("Score11");
		ScoreText1.text = Score11.ToString("f0");
		Score12 = PlayerPrefs.GetInt("Score12");
		ScoreText2.text = Score12.ToString("f0");
		Score13 = PlayerPrefs.GetInt("Score13");
		ScoreText3.text = Score13.ToString("f0");
		Score14 = PlayerPrefs.GetInt("Score14");
		ScoreText4.text = Score14.ToString("f0");
		Score15 = PlayerPrefs.GetInt("Score15");
		ScoreText5.text = Score15.ToString("f0");
	} 
}
