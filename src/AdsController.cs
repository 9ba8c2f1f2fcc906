/*
 * MonoBehaviour importing the Unity Ads namespace, declaring one private method.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsController : MonoBehaviour {



    void ShowRewardedVideo()
    {
    }
}
