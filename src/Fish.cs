/*
 * Component holding a FollowPath reference and receiving trigger-collider enter callbacks.
 */
using UnityEngine;

public class Fish : MonoBehaviour {

    public FollowPath aa;

    void OnTriggerEnter(Collider other)
    {
    }

}
