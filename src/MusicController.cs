/*
 * Component exposing a public AudioSource field for assignment in the inspector.
 */
using UnityEngine;

public class MusicController : MonoBehaviour {

    public AudioSource Music;

	
	void Awake () {
     
	}
	
}
