/*
 * Sets a level button's interactability once at start. The object named Level1 is always
 * clickable, and any other is unlocked only when the PlayerPrefs key matching its object name is
 * nonzero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class LevelMenuButton : MonoBehaviour {

	void Start () 
	{


        if(gameObject.name=="Level1")
        {
            GetComponent<Button>().interactable = true;
        }

        else
        {
            if(PlayerPrefs.GetInt(gameObject.name) ==0)
            {
                GetComponent<Button>().interactable = false;
            }
            else
            {
                GetComponent<Button>().interactable = true;
            }
        }
	}
	
	void Update () {
	
	}
 

   

}
