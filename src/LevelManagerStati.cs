/*
 * Applies the saved music flag on load (0 plays, anything else stops). Escape freezes time and
 * shows a quit dialog, wiring its tagged Yes and No buttons to quit or resume.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManagerStati : MonoBehaviour
{
    public AudioSource Music;

    public GameObject closePanel;
    Button yesButton;
    Button noButton;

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
            // The panel is activated first because tag lookup skips inactive objects, and
            // listeners are cleared so repeated presses don't accumulate.
            yesButton = GameObject.FindGameObjectWithTag("Yes").GetComponent<Button>();
            yesButton.onClick.RemoveAllListeners();
            yesButton.onClick.AddListener(() => { YesButton(); });
            noButton = GameObject.FindGameObjectWithTag("No").GetComponent<Button>();
            noButton.onClick.RemoveAllListeners();
            noButton.onClick.AddListener(() => { NoButton(); });
        }

    }

}
