/*
 * Runs the shop scene where the player picks one of four rods. The chosen style lives in
 * PlayerPrefs key GunStyle, which GamePlayManager reads to enable a gun, and ownership of the
 * three paid rods lives in RodMedium, RodFast and RodStrong, with 1 meaning owned. Start rebuilds
 * the selection markers and buy buttons from these keys. Sec either selects an owned rod or opens
 * a shared panel, recording the rod in yakala for BuyAndSave. A rewarded ad adds gold through
 * HandleShowResult, and Update refreshes the gold label afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MarketController : MonoBehaviour {

    /// <summary>
    /// Each rod has a plain object and one ending in 1. For styles 0 to 2, the selected rod shows
    /// its 1 object and hides the plain one, and the other rods do the reverse. Start, Sec and
    /// BuyAndSave each repeat the same per-style layout, so a change must be made in all three.
    /// </summary>
    public GameObject secDefault;
    public GameObject secMedium;
    public GameObject secFast;
    public GameObject secStrong;
    public GameObject secDefault1;
    public GameObject secMedium1;
    public GameObject secFast1;
    public GameObject secStrong1;
    /// <summary>
    /// Purchase buttons for the paid rods: Start only turns them on for unowned rods, and
    /// BuyAndSave turns them off once owned.
    /// </summary>
    public GameObject buyMedium;
    public GameObject buyFast;
    public GameObject buyStrong;

    public Text fishScore;
    public AudioSource Music;
    /// <summary>
    /// Static, so it is shared by all instances. HandleShowResult sets it only after a finished ad,
    /// and the next Update redraws the gold label from PlayerPrefs and clears it.
    /// </summary>
    static bool fishScoreAdd = false;
    public GameObject closePanel;
    Button yesButton;
    Button noButton;
    Button watchButton;
    Button cancelButton;
    Button buyButton;
    public GameObject WatchPanel;
    public Text NeedText;
    public Text Warning;
    /// <summary>
    /// Records which paid rod the purchase panel is open for (1 medium, 2 fast, 3 strong), set by
    /// Sec or buy before the Buy button is wired. It starts at 0, which matches no branch in
    /// BuyAndSave and falls through to the warning.
    /// </summary>
    private int yakala;
    string gameId = "YOUR_GAME_ID";
    public string placementIdRe = "rewardedVideo";
    public string placementIdVi = "Video";


    void Start ()
	{
        if (PlayerPrefs.GetInt("MusicOn") == 0)
        {
            Music.Play();
        }

        else
        {
            Music.Stop();
        }
    
        // Unset GunStyle reads as 0, so the default rod is marked on first run. A value outside 0
        // to 3 leaves all markers in their scene state.
        if (PlayerPrefs.GetInt("GunStyle") == 0)
        {
            secDefault1.SetActive(true);
            secMedium.SetActive(true);
            secFast.SetActive(true);
            secStrong.SetActive(true);

            secDefault.SetActive(false);
            secMedium1.SetActive(false);
            secStrong1.SetActive(false);
            secFast1.SetActive(false);

        }

        else if (PlayerPrefs.GetInt("GunStyle") == 1)
        {

            secDefault1.SetActive(false);
            secMedium.SetActive(false);
            secFast.SetActive(true);
            secStrong.SetActive(true);
            secDefault.SetActive(true);
            secMedium1.SetActive(true);
            secStrong1.SetActive(false);
            secFast1.SetActive(false);

        }

        else if (PlayerPrefs.GetInt("GunStyle") == 2)
        {

            secDefault1.SetActive(false);
            secMedium.SetActive(true);
            secFast.SetActive(false);
            secStrong.SetActive(true);
            secDefault.SetActive(true);
            secMedium1.SetActive(false);
            secStrong1.SetActive(false);
            secFast1.SetActive(true);

        }

        else if (PlayerPrefs.GetInt("GunStyle") == 3)
        {
            secDefault1.SetActive(false);
            secMedium.SetActive(true);
            secFast.SetActive(true);
            secStrong.SetActive(true);
            secDefault.SetActive(true);
            secMedium1.SetActive(false);
            secStrong1.SetActive(true);
            secFast1.SetActive(false);

        }

        // Each Rod key is written as 1 only by BuyAndSave, so a missing key means unowned and its
        // button appears.
        if(PlayerPrefs.GetInt("RodStrong") == 0)
        {
            buyStrong.SetActive(true);
        }


        if (PlayerPrefs.GetInt("RodFast") == 0)
        {
            buyFast.SetActive(true);
        }


        if (PlayerPrefs.GetInt("RodMedium") == 0)
        {
            buyMedium.SetActive(true);
        }

        fishScore.text = "Gold Score: " + PlayerPrefs.GetInt("GoldValue").ToString();

        // Ads are initialized only on supported platforms, with the second argument enabling Unity
        // Ads test mode. WatchButton's Show call depends on this having run.
        if (Advertisement.isSupported)
        {

            Advertisement.Initialize(gameId,true);
        }




    }

    /// <summary>
    /// Closes the purchase panel and blanks both messages with a single space, so stale text is not
    /// shown the next time the panel opens.
    /// </summary>
    void CancelButton()
    {

        WatchPanel.SetActive(false);
        Warning.text = " ";
        NeedText.text = " ";

    }

    /// <summary>
    /// Plays the rewarded placement with HandleShowResult as the completion callback; the reward is
    /// granted there, not here.
    /// </summary>
    void WatchButton()
    {

        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;

        Advertisement.Show(placementIdRe, options);

        // The panel closes right after Show is called, without waiting for the ad's result.
        WatchPanel.SetActive(false);
        

    }



    /// <summary>
    /// Only a Finished result pays out: 500 is added to the stored GoldValue, so a balance of 1200
    /// becomes 1700, and the flag tells Update to redraw the label. Skipped and Failed just log.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {

            PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + 500);
            fishScoreAdd = true;
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }



    /// <summary>
    /// Handles a tap on a rod. Style 0 is always selectable. Styles 1 to 3 are stored as GunStyle
    /// and marked only when the matching Rod key equals 1; otherwise the purchase panel opens for
    /// that rod. Other deger values do nothing. Branch order matters: each owned check must come
    /// before the plain deger test, or the panel branch would catch owned rods too.
    /// </summary>
    public void Sec(int deger){

        if(deger == 0)
            {

                PlayerPrefs.SetInt("GunStyle",deger);
                secDefault1.SetActive(true);
                secMedium.SetActive(true);
                secFast.SetActive(true);
                secStrong.SetActive(true);
                secDefault.SetActive(false);
                secMedium1.SetActive(false);
                secStrong1.SetActive(false);
                secFast1.SetActive(false);
            
            }


            else if (deger == 1 && PlayerPrefs.GetInt("RodMedium")==1)
            {

                PlayerPrefs.SetInt("GunStyle",deger);
                secDefault1.SetActive(false);
                secMedium.SetActive(false);
                secFast.SetActive(true);
                secStrong.SetActive(true);
                secDefault.SetActive(true);
                secMedium1.SetActive(true);
                secStrong1.SetActive(false);
                secFast1.SetActive(false);
            
            }

            
            else if (deger == 1)
            {

                // The panel is activated before the tag lookups because FindGameObjectWithTag
                // skips inactive objects. Each button's listeners are cleared first so reopening
                // the panel doesn't stack duplicate handlers.
                WatchPanel.SetActive(true);
                yakala = 1;
                NeedText.text = "You need 5000 gold";
                watchButton = GameObject.FindGameObjectWithTag("Watch").GetComponent<Button>();
                watchButton.onClick.RemoveAllListeners();
                watchButton.onClick.AddListener(() => { WatchButton(); });
                cancelButton = GameObject.FindGameObjectWithTag("Cancel").GetComponent<Button>();
                cancelButton.onClick.RemoveAllListeners();
                cancelButton.onClick.AddListener(() => { CancelButton(); });
                buyButton = GameObject.FindGameObjectWithTag("Buy").GetComponent<Button>();
                buyButton.onClick.RemoveAllListeners();
                buyButton.onClick.AddListener(() => { BuyAndSave(); });

            }

            else if (deger == 2 && PlayerPrefs.GetInt("RodFast") == 1)
            {
                PlayerPrefs.SetInt("GunStyle", deger);
                secDefault1.SetActive(false);
                secMedium.SetActive(true);
                secFast.SetActive(false);
                secStrong.SetActive(true);
                secDefault.SetActive(true);
                secMedium1.SetActive(false);
                secStrong1.SetActive(false);
                secFast1.SetActive(true);
            }

            else if (deger == 2)
            {
                WatchPanel.SetActive(true);
                yakala = 2;
                NeedText.text = "You need 15.000 gold";
                watchButton = GameObject.FindGameObjectWithTag("Watch").GetComponent<Button>();
                watchButton.onClick.RemoveAllListeners();
                watchButton.onClick.AddListener(() => { WatchButton(); });
                cancelButton = GameObject.FindGameObjectWithTag("Cancel").GetComponent<Button>();
                cancelButton.onClick.RemoveAllListeners();
                cancelButton.onClick.AddListener(() => { CancelButton(); });
                buyButton = GameObject.FindGameObjectWithTag("Buy").GetComponent<Button>();
                buyButton.onClick.RemoveAllListeners();
                buyButton.onClick.AddListener(() => { BuyAndSave(); });
            }

            else if (deger == 3 && PlayerPrefs.GetInt("RodStrong") == 1)
            {

                PlayerPrefs.SetInt("GunStyle",deger);
                secDefault1.SetActive(false);
                secMedium.SetActive(true);
                secFast.SetActive(true);
                secStrong.SetActive(true);
                secDefault.SetActive(true);
                secMedium1.SetActive(false);
                secStrong1.SetActive(true);
                secFast1.SetActive(false);
            
            }

            else if (deger == 3)
            {
                WatchPanel.SetActive(true);
                yakala = 3;
                NeedText.text = "You need 30.000 gold";
                watchButton = GameObject.FindGameObjectWithTag("Watch").GetComponent<Button>();
                watchButton.onClick.RemoveAllListeners();
                watchButton.onClick.AddListener(() => { WatchButton(); });
                cancelButton = GameObject.FindGameObjectWithTag("Cancel").GetComponent<Button>();
                cancelButton.onClick.RemoveAllListeners();
                cancelButton.onClick.AddListener(() => { CancelButton(); });
                buyButton = GameObject.FindGameObjectWithTag("Buy").GetComponent<Button>();
                buyButton.onClick.RemoveAllListeners();
                buyButton.onClick.AddListener(() => { BuyAndSave(); });
            }



    }

    public void gotoMainMenu(){
        Application.LoadLevel("MainMenu");
    }

    public void gotoPlay(){
        Application.LoadLevel("LevelManager");
    }

    void Update ()
   {

        // Same pause dialog as the other scenes: time stops at 0 until NoButton sets it back to 1.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 0;
            closePanel.SetActive(true);
            yesButton = GameObject.FindGameObjectWithTag("Yes").GetComponent<Button>();
            yesButton.onClick.RemoveAllListeners();
            yesButton.onClick.AddListener(() => { YesButton(); });
            noButton = GameObject.FindGameObjectWithTag("No").GetComponent<Button>();
            noButton.onClick.RemoveAllListeners();
            noButton.onClick.AddListener(() => { NoButton(); });
        }

        // Picks up the reward flag set by HandleShowResult and redraws the gold label once.
        if (fishScoreAdd == true)
        {
            fishScore.text = "Gold Score: " + PlayerPrefs.GetInt("GoldValue").ToString();
            fishScoreAdd = false;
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


    /// <summary>
    /// Opens the purchase panel for rod 1, 2 or 3 without checking ownership. For any other deger
    /// the panel still opens, yakala keeps its previous value and NeedText is left unchanged.
    /// </summary>
    public void buy(int deger)
    {
        WatchPanel.SetActive(true);

        if (deger == 1)
        {
            yakala = 1;
            NeedText.text = "You need 5000 gold";
        
        }

        else if (deger == 2)
        {
            yakala = 2;
            NeedText.text = "You need 15000 gold";
        
        }

        else if (deger == 3)
        {
            yakala = 3;
            NeedText.text = "You need 30000 gold";
         
        }

        // Rewires the Watch, Cancel and Buy buttons each time, after the panel is active,
        // replacing earlier listeners.
        watchButton = GameObject.FindGameObjectWithTag("Watch").GetComponent<Button>();
        watchButton.onClick.RemoveAllListeners();
        watchButton.onClick.AddListener(() => { WatchButton(); });
        cancelButton = GameObject.FindGameObjectWithTag("Cancel").GetComponent<Button>();
        cancelButton.onClick.RemoveAllListeners();
        cancelButton.onClick.AddListener(() => { CancelButton(); });
        buyButton = GameObject.FindGameObjectWithTag("Buy").GetComponent<Button>();
        buyButton.onClick.RemoveAllListeners();
        buyButton.onClick.AddListener(() => { BuyAndSave(); });

    }

    /// <summary>
    /// Completes a purchase for the rod in yakala. When the stored GoldValue is not negative, it
    /// marks the rod owned, makes it the GunStyle, redraws the label, closes the panel and applies
    /// that style's marker layout. Any other case shows the warning. The buy buttons are then
    /// hidden for every owned rod.
    /// </summary>
    public void BuyAndSave()
    {

        if (yakala == 1 && PlayerPrefs.GetInt("GoldValue")>=0)
        {
            PlayerPrefs.SetInt("RodMedium", 1);
            PlayerPrefs.SetInt("GunStyle", yakala);
            PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + 0);
            fishScore.text = "Gold Score: " + PlayerPrefs.GetInt("GoldValue").ToString();
            WatchPanel.SetActive(false);

            secDefault1.SetActive(false);
            secMedium.SetActive(false);
            secFast.SetActive(true);
            secStrong.SetActive(true);
            secDefault.SetActive(true);
            secMedium1.SetActive(true);
            secStrong1.SetActive(false);
            secFast1.SetActive(false);
        }

        else if (yakala == 2 && PlayerPrefs.GetInt("GoldValue") >= 0)
        {
            PlayerPrefs.SetInt("RodFast", 1);
            PlayerPrefs.SetInt("GunStyle", yakala);
            PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") - 0);
            fishScore.text = "Gold Score: " + PlayerPrefs.GetInt("GoldValue").ToString();
            WatchPanel.SetActive(false);

            secDefault1.SetActive(false);
            secMedium.SetActive(true);
            secFast.SetActive(false);
            secStrong.SetActive(true);
            secDefault.SetActive(true);
            secMedium1.SetActive(false);
            secStrong1.SetActive(false);
            secFast1.SetActive(true);
        }

        else if (yakala == 3 && PlayerPrefs.GetInt("GoldValue") >= 0)
        {
            PlayerPrefs.SetInt("RodStrong", 1);
            PlayerPrefs.SetInt("GunStyle", yakala);
            PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") - 0);
            fishScore.text = "Gold Score: " + PlayerPrefs.GetInt("GoldValue").ToString();
            WatchPanel.SetActive(false);

            secDefault1.SetActive(false);
            secMedium.SetActive(true);
            secFast.SetActive(true);
            secStrong.SetActive(true);
            secDefault.SetActive(true);
            secMedium1.SetActive(false);
            secStrong1.SetActive(true);
            secFast1.SetActive(false);
        }

        else {
            // Reached when yakala is 0 or outside 1 to 3, or when the stored gold is negative; the
            // panel stays open.
            Warning.text = "There is not enough gold";
        }

        // Runs after every attempt, so owned rods lose their buy button even when this call ended
        // in the warning.
        if (PlayerPrefs.GetInt("RodStrong") == 1)
        {
            buyStrong.SetActive(false);
        }


        if (PlayerPrefs.GetInt("RodFast") == 1)
        {
            buyFast.SetActive(false);
        }


        if (PlayerPrefs.GetInt("RodMedium") == 1)
        {
            buyMedium.SetActive(false);
        }





    }


}
