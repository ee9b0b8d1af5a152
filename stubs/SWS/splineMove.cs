// Stand-in for the waypoint-movement asset (SWS): moves its object along a PathManager's waypoints in
// straight lines, from the first one, on from the first again after the last.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public PathManager pathContainer;
        /// <summary>Units a second.</summary>
        public float speed = 5;
        /// <summary>The index of the waypoint last reached.</summary>
        public int currentPoint;
        bool moving;

        public void StartMove()
        {
            currentPoint = 0;
            transform.position = pathContainer.waypoints[0].position;
            moving = true;
        }

        void Update()
        {
            if (!moving) return;
            int next = (currentPoint + 1) % pathContainer.waypoints.Length;
            Vector3 gap = pathContainer.waypoints[next].position - transform.position;
            float step = speed * Time.deltaTime;
            if (gap.magnitude <= step)
            {
                transform.position = pathContainer.waypoints[next].position;
                currentPoint = next;
            }
            else
            {
                transform.position = transform.position + gap.normalized * step;
            }
        }

        void SwitchPath(PathManager path)
        {
            pathContainer = path;
            StartMove();
        }

        public void rotatingPathLevel2(PathManager path) { SwitchPath(path); }
        public void rotatingPathLevel3(PathManager path) { SwitchPath(path); }
        public void rotatingPathLevel4(PathManager path) { SwitchPath(path); }
        public void rotatingPathLevel7(PathManager path) { SwitchPath(path); }
        public void rotatingPathLevel8(PathManager path) { SwitchPath(path); }
        public void rotatingPathLiveCars(PathManager path) { SwitchPath(path); }
    }
}
