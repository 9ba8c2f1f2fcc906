/*
 * Advances to another scene and may play a Unity Ads video first. NextLevel counts each call in
 * the static deger, which stays the same across scene loads and is shared by all instances.
 * Milestone names pick the rewarded placement without clearing the count. Other names pick the
 * plain video placement once the count reaches seven, then reset it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Loads the next level and shows a video ad at milestone levels and, once seven calls are counted,
/// on the next other call.
/// </summary>
public class LevelManager : MonoBehaviour {

	public string levelname;
	/// <summary>
	/// Counts the calls since the last plain video; only the deger&gt;=7 branch clears it, so
	/// milestone calls add to it too.
	/// </summary>
	public static int deger;
	string gameId = "YOUR_UNITY_ADS_GAME_ID";

	public string placementIdRe = "rewardedVideo";
	public string placementIdVi = "Video";

	void Awake(){
	}
	/// <summary>
	/// Serves as the callback for both placements. It only logs: a warning on skip and an error on
	/// failure. A finished video grants nothing.
	/// </summary>
	void HandleShowResult (ShowResult result)
	{
		if(result == ShowResult.Finished) {
		}
		else if(result == ShowResult.Skipped) {
			Debug.LogWarning("Video was skipped - Do NOT reward the player");
			// Do not reward the user for skipping the ad.
		}
		else if(result == ShowResult.Failed) {
			Debug.LogError("Video failed to show");
		}
	}

	public void NextLevel(string LevelName){
		// The count goes up before any check, so the call that brings it to seven can itself show
		// the video. For example, starting from 0, six non-milestone calls leave 6. A seventh call
		// to Level5 plays the rewarded ad and leaves 7. The next non-milestone call plays the
		// video and resets to 0.
		deger++;
		// Names must match exactly; Level5 to Level50 in steps of five take the rewarded
		// placement.
		if(LevelName=="Level5"){
		
			ShowOptions options5 = new ShowOptions();
			options5 .resultCallback = HandleShowResult;

			Advertisement.Show (placementIdRe, options5);
			// ScoreManager sets timeScale to 0 on a win, a loss or a pause. timeScale carries
			// across scene loads, so it is set back to 1 before loading, or the new scene would
			// start frozen.
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);

		}
		else if(LevelName=="Level10"){
		
			ShowOptions options10 = new ShowOptions();
			options10 .resultCallback = HandleShowResult;

			Advertisement.Show (placementIdRe, options10);
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);

		}
		else if(LevelName=="Level15"){
		
			ShowOptions options15 = new ShowOptions();
			options15 .resultCallback = HandleShowResult;

			Advertisement.Show (placementIdRe, options15);
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);

		}
		else if(LevelName=="Level20"){
		
			ShowOptions options20 = new ShowOptions();
			options20 .resultCallback = HandleShowResult;

			Advertisement.Show (placementIdRe, options20);
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);

		}
		else if(LevelName=="Level25"){
		
			ShowOptions options25 = new ShowOptions();
			options25 .resultCallback = HandleShowResult;

			Advertisement.Show (placementIdRe, options25);
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);

		}
		else if(LevelName=="Level30"){
		
			ShowOptions options30 = new ShowOptions();
			options30 .resultCallback = HandleShowResult;

			Advertisement.Show (placementIdRe, options30);
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);

		}
		else if(LevelName=="Level35"){
		
			ShowOptions options35 = new ShowOptions();
			options35 .resultCallback = HandleShowResult;

			Advertisement.Show (placementIdRe, options35);
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);

		}
		else if(LevelName=="Level40"){
		
			ShowOptions options40 = new ShowOptions();
			options40 .resultCallback = HandleShowResult;

			Advertisement.Show (placementIdRe, options40);
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);

		}
		else if(LevelName=="Level45"){
		
			ShowOptions options45 = new ShowOptions();
			options45 .resultCallback = HandleShowResult;

			Advertisement.Show (placementIdRe, options45);
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);

		}
		else if(LevelName=="Level50"){
		
			ShowOptions options50 = new ShowOptions();
			options50 .resultCallback = HandleShowResult;

			Advertisement.Show (placementIdRe, options50);
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);

		}
		else if(deger>=7){
			
			ShowOptions options = new ShowOptions();
			options .resultCallback = HandleShowResult;

			Advertisement.Show (placementIdVi, options);

			// The count is cleared only here, so the next plain video needs seven more calls.
			deger=0;
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);
		}
		else {
			// Ordinary levels before the seventh call load with no ad.
			Time.timeScale=1f;
			SceneManager.LoadScene(LevelName);	
		}


	}
		
	public void GotoMainMenu(){

		// timeScale is left unchanged on this path.
		SceneManager.LoadScene("MainMenu");	

	}
}
