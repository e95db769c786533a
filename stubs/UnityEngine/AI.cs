// Stand-in for Unity's navigation, not Unity itself: with no navmesh, the agent moves its object
// straight toward its destination at its speed unless stopped.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3 target;
        bool hasTarget;
        public Vector3 destination { get { return target; } set { target = value; hasTarget = true; } }
        public bool isStopped;
        public void Stop(bool stopUpdates) { isStopped = true; }
        public void Resume() { isStopped = false; }

        void Update()
        {
            var gap = destination - transform.position;
            float step = speed * Time.deltaTime;
            if (!isStopped && hasTarget) transform.position = gap.magnitude <= step ? destination : transform.position + gap.normalized * step;
        }
    }
}

// Named by the scripts' using directives only.
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.Advertisements { }
namespace Holoville.HOTween { }
