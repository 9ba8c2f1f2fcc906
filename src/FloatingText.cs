/*
 * Draws a text until its positioner lets go. Show creates an object holding the text, style name
 * and positioner. Each OnGUI measures the text in that style, asks where to draw it and draws a
 * label there, or destroys the object.
 */
using UnityEngine;

/// <summary>
/// A text drawn each frame where its positioner says, until the positioner answers false.
/// </summary>
public class FloatingText : MonoBehaviour {

    private GUIContent _content;
    private string _style;
    private IFloatingTextPositioner _positioner;
    private Vector3 _position;

    public static void Show(string text, string style, IFloatingTextPositioner positioner)
    {
        var floatingText = new GameObject("Floating Text").AddComponent<FloatingText>();
        floatingText._content = new GUIContent(text);
        floatingText._style = style;
        floatingText._positioner = positioner;
    }

    void OnGUI()
    {
        var style = GUI.skin.GetStyle(_style);
        var size = style.CalcSize(_content);
        // _position starts at zero and is kept between frames, so the positioner can move it a
        // step at a time.
        if (!_positioner.GetPosition(ref _position, _content, size))
        {
            Destroy(gameObject);
            return;
        }

        GUI.Label(new Rect(_position.x, _position.y, size.x, size.y), _content, style);
    }
}
