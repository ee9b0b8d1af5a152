// Stand-in for the waypoint-movement asset (SWS): a path is the list of its waypoints.
using UnityEngine;

namespace SWS
{
    public class PathManager : MonoBehaviour
    {
        public Transform[] waypoints;
    }
}
