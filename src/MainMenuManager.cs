/*
 * Runs the main menu: it mirrors and toggles the stored music flag through a pair of on/off icons,
 * loads other scenes by name, and shows an Escape quit dialog that freezes time until dismissed.
 * The flag is inverted: 0 means music on, 1 means off, and an unset key counts as on.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour
{
    public AudioSource Music;
    public GameObject MusicOff;
    public GameObject MusicOn;
    public GameObject closePanel;
    Button yesButton;
    Button noButton;

    void Awake()
    {

        if (PlayerPrefs.GetInt("MusicOn") == 0)
        {
            MusicOn.SetActive(true);
            MusicOff.SetActive(false);
            Music.Play();

        }

        else
        {
            MusicOn.SetActive(false);
            MusicOff.SetActive(true);
            Music.Stop();
        }

    }

    void NoButton()
    {
        closePanel.SetActive(false);
        Time.timeScale = 1;
    }

    void YesButton()
    {
        Application.Quit();
    }
    

    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 0;
            closePanel.SetActive(true);
            // The panel is shown before the tag lookup since inactive objects are not found, and
            // clearing first stops duplicate listeners.
            yesButton = GameObject.FindGameObjectWithTag("Yes").GetComponent<Button>();
            yesButton.onClick.RemoveAllListeners();
            yesButton.onClick.AddListener(() => { YesButton(); });
            noButton = GameObject.FindGameObjectWithTag("No").GetComponent<Button>();
            noButton.onClick.RemoveAllListeners();
            noButton.onClick.AddListener(() => { NoButton(); });
        }

    }

    /// <summary>
    /// Loads the same scene as GotoGameLevelManager.
    /// </summary>
    public void GotoGamePlay()
    {
        Application.LoadLevel("LevelManager");
    }

    public void GotoMainMenu()
    {
        Application.LoadLevel("MainMenu");
    }

    public void GotoSettings()
    {
        Application.LoadLevel("Settings");
    }


    public void GotoGameLevelManager()
    {
        Application.LoadLevel("LevelManager");
    }

    public void GotoGameHighScore()
    {
        Application.LoadLevel("HighScore");
    }

    public void GotoMarket()
    {
        Application.LoadLevel("Market");
    }

    /// <summary>
    /// deger 0 is the press while music plays: it hides the on icon, stops playback and stores 1.
    /// Any other value restores playback and stores 0, matching the convention every scene's Awake
    /// reads.
    /// </summary>
    public void MusicOnOff(int deger)
    {

        if (deger == 0)
        {
            MusicOn.SetActive(false);
            MusicOff.SetActive(true);
            Music.Stop();
            PlayerPrefs.SetInt("MusicOn", 1);
        }

        else
        {
            MusicOn.SetActive(true);
            MusicOff.SetActive(false);
            PlayerPrefs.SetInt("MusicOn", 0);
            Music.Play();
        }

    }

    public void ApplicationExit()
    {
        Application.Quit();
    }


}
