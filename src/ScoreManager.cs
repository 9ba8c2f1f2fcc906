/*
 * Runs one timed level. A repeating Clock counts timePerLevel down, and when it reaches zero
 * CheckGameOver compares score with targetScore and shows the win or loss panel. AddPoints,
 * ExPoints and ClockPlus change the score and the time left. Pausing and finishing freeze
 * Time.timeScale; the navigation, resume and ad-result methods set it back to 1. The class also
 * stores the music preference, reports saved gold values to leaderboards and plays rewarded ads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class ScoreManager : MonoBehaviour {
    public int score;
	public int targetScore=400;
	public Text scoreText;
	public Text timeText;
	public Text topScoreText;
	public Text FinishscoreText;
	public Text FinishtimeText;
	public Text PauseScore;
	public GameObject youWon;
	public GameObject gameOver;
	public GameObject pausePanel;
	public string NextLevelName;
	public Button PauseButton;

	public int timePerLevel=30;
	/// <summary>
	/// Seconds between Clock ticks; read once, in Awake.
	/// </summary>
	float clockSpeed=1f;
	public AudioSource Music;

	public GameObject MusicOff;
	public GameObject MusicOn;

	string gameId = "YOUR_UNITY_ADS_GAME_ID";

	public string placementIdRe = "rewardedVideo";
	public string placementIdVi = "Video";

	// Use this for initialization
	void Awake(){
		// Ads start only on supported platforms, and the second argument turns on Unity Ads test
		// mode.
		if(Advertisement.isSupported){
			Advertisement.Initialize (gameId, true);
		}
		topScoreText.text=targetScore.ToString();
		// With no start delay the first tick comes at once, so the default 30 shows 29 right away
		// and reaches zero on the thirtieth tick.
		InvokeRepeating ("Clock",0f,clockSpeed);

		// A stored 0 means music on. GetInt returns 0 for a missing key, so music plays by
		// default.
		if(PlayerPrefs.GetInt("MusicOn")==0){

			MusicOn.SetActive(true);
			MusicOff.SetActive(false);
			Music.Play();

		}
		else {

			MusicOn.SetActive(false);
			MusicOff.SetActive(true);
			Music.Stop();

		}


	}
	
	void Clock(){
		timePerLevel--;
		timeText.text=timePerLevel.ToString();
		// The check is for exactly zero, so the game ends on the tick that lands on it.
		if(timePerLevel==0){
			
			CheckGameOver();
		}
	}

	/// <summary>
	/// Adds seconds to the countdown; the next tick shows the new total.
	/// </summary>
	public void ClockPlus(int deger){
	
		timePerLevel += deger;
	}
	public void AddPoints(int pointScored){
		score+= pointScored;
		scoreText.text=score.ToString();
	}
	public void ExPoints(){
		score= 0;
		scoreText.text=score.ToString();
	}
	void CheckGameOver(){
		// Reaching the target wins: with targetScore 400, a score of 400 wins and 399 loses.
		if(score>=targetScore){
			
			Time.timeScale=0f;
			FinishscoreText.text="Score: "+score+"/"+targetScore;
			youWon.SetActive(true);
			// Only a win writes 1 under the key named by NextLevelName.
			PlayerPrefs.SetInt(NextLevelName,1);
			// The pause button is disabled so the end panel can't be swapped for the pause panel.
			PauseButton.interactable=false;
		}
		else{
			Time.timeScale=0f;
			FinishtimeText.text="Score: "+score+"/"+targetScore;
			gameOver.SetActive(true);
			PauseButton.interactable=false;
		}
	}
	public void PausePanelOpen(){
		// Freezing time halts scaled-time gameplay until PausePanelClose or a navigation method
		// restores it.
		Time.timeScale=0f;
		pausePanel.SetActive(true);
		PauseScore.text="Score: "+score+"/"+targetScore;
	}
	public void PausePanelClose(){
		Time.timeScale=1f;
		pausePanel.SetActive(false);
	}

	public void GotoHomePage(){
		Time.timeScale=1f;
		// timeScale is reset first because it carries into the loaded scene.
		Application.LoadLevel("MainMenu");

	}

	public void GotoLevelManager(){
		Time.timeScale=1f;
		Application.LoadLevel("LevelManager");

	}
	//leaderboards
	public void GotoLeaderBoards(){
		// GetInt gives 0 for keys that were never saved, so unsaved colours report 0. Each
		// callback ignores its success flag.
		Social.ReportScore(PlayerPrefs.GetInt("GreenGold1Value"), GoldMinerLeaderBoard.leaderboard_green_gold_score, (bool success) => {});
		Social.ReportScore(PlayerPrefs.GetInt("OrangeGold1Value"), GoldMinerLeaderBoard.leaderboard_orange_gold_score, (bool success) => {});
		Social.ReportScore(PlayerPrefs.GetInt("BuzGold1Value"), GoldMinerLeaderBoard.leaderboard_ice_gold_score, (bool success) => {});
		Social.ReportScore(PlayerPrefs.GetInt("PinkGold1Value"), GoldMinerLeaderBoard.leaderboard_pink_gold_score, (bool success) => {});
		Social.ReportScore(PlayerPrefs.GetInt("PurpleGold1Value"), GoldMinerLeaderBoard.leaderboard_purple_gold_score, (bool success) => {});
		Social.ReportScore(PlayerPrefs.GetInt("RedGold1Value"), GoldMinerLeaderBoard.leaderboard_red_gold_score, (bool success) => {});
		Social.ShowLeaderboardUI();
	}

	void HandleShowResult (ShowResult result)
	{
		// Every outcome sets time back to normal speed.
		if(result == ShowResult.Finished) {
			Time.timeScale=1f;

		}
		else if(result == ShowResult.Skipped) {
			Time.timeScale=1f;
		}
		else if(result == ShowResult.Failed) {
			Time.timeScale=1f;

		}
	}
	public void AdsRewerded(){
		ShowOptions options = new ShowOptions();
		options .resultCallback = HandleShowResult;

		Advertisement.Show (placementIdRe, options);  
			}

	/// <summary>
	/// A deger of 0 turns music off and saves 1. Any other value turns it on and saves 0, which
	/// matches the reversed flag read in Awake.
	/// </summary>
	public void MusicOnOff(int deger){
		
		if(deger==0){

			MusicOn.SetActive(false);
			MusicOff.SetActive(true);
			Music.Stop();
			PlayerPrefs.SetInt("MusicOn",1);
		}
		else{
			MusicOn.SetActive(true);
			MusicOff.SetActive(false);
			PlayerPrefs.SetInt("MusicOn",0);
			Music.Play();

		}
	

	}
}
