/*
 * Walks the object along the waypoint list at maxSpeed while isPatrolling is true, heading for the
 * last point and then back toward the first. position is the index of the current target, and
 * returning is the direction of travel.
 */
using UnityEngine;
using System.Collections.Generic;

public class Patrol : MonoBehaviour {
    public List<Vector3> waypoint;
    public float maxSpeed = 2f;
    public bool isPatrolling;
    private int position;
    private bool returning;
    
	void Start () {
        isPatrolling = true;
        position = 0;
	}
	
	void Update () {
        if (isPatrolling)
        {
            float step = maxSpeed * Time.deltaTime;
            // Requires at least one waypoint, because an empty list fails on this index.
            transform.position = Vector3.MoveTowards(transform.position, waypoint[position], step);

            // Exact equality can hold because MoveTowards returns the target itself once it is
            // within one step.
            if (transform.position.Equals(waypoint[position]))
            {
                if (!returning)
                {
                    if (position == waypoint.Count - 1)
                    {
                        returning = true;
                        position--;
                    }else
                    {
                        position++;
                    }
                }
                else
                {
                    if (position == 0)
                    {
                        returning = false;
                        position++;
                    }
                    else
                    {
                        position--;
                    }
                }
            }
        }
	}
}
