/*
 * Plays levels through the console host and checks the printed screens and sounds in order:
 * scoring and per-level bests, the reload after fifteen shots, enemy messages down to game over,
 * the leaderboard, the pause menu and the UnityScript gun. Each test starts its own process, so
 * PlayerPrefs and static state never carry from one test to another.
 */
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Screen 400, 100 is world 0 and about -3.3, far from every enemy, so it fires and hits
	/// nothing.
	/// </summary>
	const string Miss = "tap 400 100\n";

	[Fact]
	public void TapsCountKillsShotsAndEachLevelKeepsItsBest()
	{
		// Escape leads to level selection and a left swipe picks level2, whose best is still 0
		// while level1 keeps its 100.
		string output = Game.Play(Game.ToLevel1 + "tap 220 300\n" + Miss + "key Escape\ndrag 500 300 300 300\npress play\nkey Escape\npress play\n");
		Game.InOrder(output, "score: 100\nbullets: 15\nhighScore: 100\nkills: 1\nshots: 1\naccuracy: 100%",
			"kills: 1\nshots: 2\naccuracy: 50%", "[SceneSelection]", "[level2]", "highScore: 0", "[level1]", "highScore: 100");
	}

	[Fact]
	public void AfterFifteenBulletsTheReloadBlocksFiring()
	{
		string output = Game.Play(Game.ToLevel1 + Game.Repeat(Miss, 16) + "wait 1\n" + Miss);
		Game.InOrder(output, "shots: 15", "sound: reload", "gun: reload1", "gun: reload2", "gun: reload3", "gun: gun", "shots: 16");
		// Seventeen taps but sixteen shoot sounds: one tap is blocked.
		Assert.Equal(16, output.Split("sound: shoot").Length - 1);
	}

	[Fact]
	public void EnemyEventsMoveItHurtThePlayerAndEndTheGame()
	{
		string output = Game.Play(Game.ToLevel1 + "send enemy1 SetXYPos\ntap 220 300\ntap 280 300\nsend enemy1 DestroyObject\n"
			+ Game.Repeat("send enemy2 ShootSound\n", 20));
		Game.InOrder(output, "sound: death", "kills: 0\nshots: 1", "kills: 1\nshots: 2", "died", "sound: fire", "health: 95",
			"sound: game over", "Total score100", "[level1]\nscore: 100", "health: 0\ngameOver: game over\nplaymen: play menu");
	}

	[Fact]
	public void AfterAGameOverTheLeaderboardRanksItAndANewGamePlaysAsTheFirst()
	{
		// Twenty ShootSound messages take health to 0; pressing the game-over picture, active by
		// then, opens the leaderboard.
		string gameOver = Game.Repeat("send enemy1 ShootSound\n", 20) + "press gameOver\n";
		string output = Game.Play(Game.ToLevel1 + "tap 220 300\n" + gameOver + "send back OpenMain\n" + Game.ToLevel1 + Miss + "tap 220 300\ntap 580 300\n"
			+ Game.Repeat(Miss, 13) + "wait 3\n" + Miss + "send enemy1 ShootSound\n" + gameOver);
		Game.InOrder(output, "[leaderboard]\nscore1: 100\nscore2: 0", "[MainMenu]", "[level1]",
			"score: 0\nbullets: 15\nhighScore: 100\nkills: 0\nshots: 1", "sound: reload", "shots: 16", "health: 95",
			"[leaderboard]\nscore1: 200\nscore2: 100\nscore3: 0");
	}

	[Fact]
	public void PauseShowsItsMenuResumesRestartsAndGoesToTheMenu()
	{
		Game.InOrder(Game.Play(Game.ToLevel1 + "press pause\nsend pause Resume\nsend pause Restart4\nsend pause Menuload\n"),
			"pause: pause\npausemenu: pause menu\n[", "pause: pause\nplaymen: play menu", "[level4]", "[MainMenu]");
	}

	[Fact]
	public void UnityScriptGunScoresEveryTap()
	{
		string output = Game.Play(Game.ToLevel1 + "tap 220 300\n" + Game.Repeat(Miss, 15) + "wait 1\n" + Miss + "key Escape\npress play\n" + Miss, "unityscript");
		Game.InOrder(output, "aaa100", "\n1\n[level1]\ngun: shootGun\nscore: 100\nbullets: 15\nhighScore: 100\nkills: 1\nshots: 1\naccuracy: 100%",
			"score: 200\n", "accuracy: 50%", "sound: reload", "score: 1700\n", "highScore: 1700\nkills: 1\nshots: 16\naccuracy: 6%",
			"[SceneSelection]", "[level1]", "score: 100\nbullets: 15\nhighScore: 1700");
	}
}
