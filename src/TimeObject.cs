/*
 * Unity component whose per-frame Update hook has an empty body, so it runs no code.
 */
using UnityEngine;

public class TimeObject : MonoBehaviour {

    void Update()
    {
    }
}
