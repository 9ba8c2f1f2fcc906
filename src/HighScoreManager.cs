/*
 * Drives the high-score scene. Awake applies the saved music setting and fills six labels from
 * stored integers, and Escape pauses the game and opens a quit dialog whose buttons either quit or
 * resume. Unset keys read as 0, so an unset music flag means music plays.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScoreManager : MonoBehaviour {

    public Text GreenGoldScore;
    public Text OrangeGoldScore;
    public Text IceGoldScore;
    public Text PinkGoldScore;
    public Text PurpleGoldScore;
    public Text RedGoldScore;
    public AudioSource Music;

    public GameObject closePanel;
    Button yesButton;
    Button  noButton;

    void Awake()
    {

        if (PlayerPrefs.GetInt("MusicOn") == 0)
        {
            Music.Play();
        }

        else
        {
            Music.Stop();
        }


        GreenGoldScore.text = "Green Gold Score: " + PlayerPrefs.GetInt("GreenGold1Value").ToString();
        OrangeGoldScore.text = "Orange Gold Score: " + PlayerPrefs.GetInt("OrangeGold1Value").ToString();
        IceGoldScore.text = "Ice Gold Score: " + PlayerPrefs.GetInt("BuzGold1Value").ToString();
        PinkGoldScore.text = "Pink Gold Score: " + PlayerPrefs.GetInt("PinkGold1Value").ToString();
        PurpleGoldScore.text = "Purple Gold Score: " + PlayerPrefs.GetInt("PurpleGold1Value").ToString();
        RedGoldScore.text = "Red Gold Score: " + PlayerPrefs.GetInt("RedGold1Value").ToString();


    }

    void NoButton(){
        closePanel.SetActive(false);
        // Resumes time that Update froze at 0 when the dialog opened.
        Time.timeScale=1;
    }

    void YesButton()
    {
        Application.Quit();
    }

    public void GotoMainMenu()
    {
        Application.LoadLevel("MainMenu");
    }

    void Update ()
	{
        
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale=0;
            closePanel.SetActive (true);
            // FindGameObjectWithTag only finds active objects, so the panel must be shown first.
            // Clearing listeners before adding keeps repeated Escape presses from stacking
            // handlers that would run several times per click.
            yesButton = GameObject.FindGameObjectWithTag("Yes").GetComponent<Button>();
            yesButton.onClick.RemoveAllListeners();
            yesButton.onClick.AddListener(()=>{ YesButton();});
            noButton = GameObject.FindGameObjectWithTag("No").GetComponent<Button>();
            noButton.onClick.RemoveAllListeners();
            noButton.onClick.AddListener(()=>{ NoButton();});               
        }

    }
}
