// Stand-ins for the camera and control assets, not the assets: follow and look-at cameras, the
// standard-assets look-at target, the first-person control's gun cradle, the shaker, the radar and
// the minimap's target.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10f;
    public float height = 5f;

    // Keeps the camera behind and above the target, looking at it.
    void LateUpdate()
    {
        if (!target) return;
        transform.position = target.position - target.forward * distance + Vector3.up * height;
        transform.rotation = Quaternion.LookRotation(target.position - transform.position);
    }
}

public class SmoothLookAt : MonoBehaviour
{
    public Transform target;

    void LateUpdate()
    {
        if (target) transform.rotation = Quaternion.LookRotation(target.position - transform.position);
    }
}

namespace UnityStandardAssets.Cameras
{
    public class LookatTarget : MonoBehaviour { }
}

public class FirstPersonControl : MonoBehaviour
{
    public Transform gunCredal;
}

public class shakerJS : MonoBehaviour
{
    public float shake;
}

public class RadarSystem : MonoBehaviour { }

public class bl_MiniMap : MonoBehaviour
{
    public GameObject m_Target;
}
