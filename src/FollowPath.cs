/*
 * Moves its GameObject along a PathDefinition's points by pulling from the path's enumerator.
 * Awake takes the first point and snaps there, and each Update steps toward the current point,
 * advancing once close enough.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FollowPath : MonoBehaviour {

	public PathDefinition Path;
	public float Speed = 1f;
	public float MaxDistanceToGoal = 0.1f;
	public float Distance;
	public FollowType Type = FollowType.MoveTowards;

	private IEnumerator<Transform> _currentPoint;
	
	public void Awake() {
		if (Path == null) {
			return;
		}

		_currentPoint = Path.GetPathsEnumerator();
        _currentPoint.MoveNext();

		if (_currentPoint.Current == null) { 
			return;
		}
		
		transform.position = _currentPoint.Current.position;
	}
	
	public void Update() {
		if (_currentPoint == null || _currentPoint.Current == null) { 
			return;
		}

        if (Type == FollowType.MoveTowards)
        {
            transform.position = Vector3.MoveTowards(transform.position, _currentPoint.Current.position, Time.deltaTime * Speed);
            
        }
        else if (Type == FollowType.Lerp)
        {
            // Lerp's fraction is deltaTime*Speed: at Speed 1 and 60 fps, each frame closes about
            // 1.7% of the remaining gap.
            transform.position = Vector3.Lerp(transform.position, _currentPoint.Current.position, Time.deltaTime * Speed);

        }

        // Squared lengths skip a square root, so MaxDistanceToGoal 0.1 becomes a 0.01 threshold.
        var distanceSquared = (transform.position - _currentPoint.Current.position).sqrMagnitude;
        if (distanceSquared < MaxDistanceToGoal * MaxDistanceToGoal)
        {
            _currentPoint.MoveNext();
        }
	}

    public enum FollowType
	{ 
		MoveTowards,
		Lerp
	}
}
