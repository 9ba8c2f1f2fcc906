using UnityEngine;

/// <summary>
/// Drifts floating text upward from the screen point of a fixed world position until its time to
/// live runs out.
/// </summary>
public class FromWorldPointTextPositioner : IFloatingTextPositioner
{
    private readonly Camera _camera;
    private readonly Vector3 _worldPosition;
    private readonly float _speed;
    private float _timeToLive;
    private float _yOffset;

    /// <summary>
    ///     Creates a FromWorldPointTextPositioner instance
    /// </summary>
    /// <param name="camera">Camera to draw the floating text for</param>
    /// <param name="worldPosition">Position in world space to get the position on screen</param>
    /// <param name="timeToLive">Time to display the text</param>
    /// <param name="speed">Speed of the floating text</param>
    public FromWorldPointTextPositioner(Camera camera, Vector3 worldPosition, float timeToLive, float speed)
    {
        _camera = camera;
        _worldPosition = worldPosition;
        _timeToLive = timeToLive;
        _speed = speed;
    }

    /// <summary>
    ///     Gets the next position for the text
    /// </summary>
    /// <param name="position">Reference to the position of the text</param>
    /// <param name="content">Content of the floating text</param>
    /// <param name="size">Size of the floating text</param>
    /// <returns>Returns if the text should be displayed or not</returns>
    public bool GetPosition(ref Vector3 position, GUIContent content, Vector3 size)
    {
        // The time is reduced before the check, so the text is hidden on the frame its remaining
        // time reaches zero; false tells the caller to stop drawing.
        if ((_timeToLive -= Time.deltaTime) <= 0)
            return false;

        var pos = _camera.WorldToScreenPoint(_worldPosition);
        // Centres the text horizontally: a screen x of 200 with a width of 60 gives 170.
        position.x = pos.x - size.x / 2;
        // Screen space counts y up from the bottom, while GUI space counts down from the top.
        // Subtracting the growing offset moves the text up.
        position.y = Screen.height - pos.y - _yOffset;

        // The offset grows after the position is set, so the first frame draws at the anchor
        // point.
        _yOffset += Time.deltaTime * _speed;

        return true;
    }
}
