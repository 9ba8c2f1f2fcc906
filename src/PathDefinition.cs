/*
 * Holds an ordered array of point transforms. It hands followers an endless back-and-forth
 * enumerator over them and draws the route as editor gizmo lines between non-null points.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

public class PathDefinition : MonoBehaviour {

    public Transform[] Points;

    public IEnumerator<Transform> GetPathsEnumerator()
    {
        if (Points == null || Points.Length < 1)
            yield break;

        var direction = 1;
        var index = 0;
        while (true)
        {
            yield return Points[index];

            if (Points.Length == 1)
                continue;

            // Bounces at the ends: three points give 0,1,2,1,0,1 and so on. A single point repeats
            // via continue, and an empty array ends at once.
            if (index <= 0)
                direction = 1;
            else if (index >= Points.Length - 1)
                direction = -1;

            index = index + direction;

        }

    }

	public void OnDrawGizmos(){
		if (Points == null || Points.Length < 2) 
		{
			return;
		}

		var points = Points.Where (t => t != null).ToList ();
		if (points.Count < 2) 
		{
			return;
		}

		for(var i = 1; i < points.Count;i ++)
		{
			Gizmos.DrawLine(points[i - 1].position, points[i].position);
		}

	}

}
