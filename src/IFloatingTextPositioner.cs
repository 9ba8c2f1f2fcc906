/*
 * Moves floating text each frame; GetPosition returns false when the text should stop showing.
 */
using UnityEngine;

public interface IFloatingTextPositioner
{
    bool GetPosition(ref Vector3 position, GUIContent content, Vector3 size);
}
