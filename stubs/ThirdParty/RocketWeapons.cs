// Stand-in for the rocket weapons asset (RWSP), not the asset: a turret that counts the rockets it
// fires, the click controller's target and turrets, the demo GUI's guidance type, and a target
// bunker that rockets wear down.
using UnityEngine;

public class RWSP_RocketTurret : MonoBehaviour
{
    public Transform Target;
    public bool NeedsReloading;
    public bool AimingAtTarget = true;
    public int RocketsFired;
    public void FireRocketTurret() { RocketsFired++; }
}

public class MouseClickController : MonoBehaviour
{
    public Transform TargetLocationTransform;
    public RWSP_RocketTurret[] AvailableRocketTurrets = new RWSP_RocketTurret[0];
}

public class DemoSceneGUI : MonoBehaviour
{
    public const int GuidanceTypes = 3;
    public int GuidanceType;
    public void ChangeGuidanceType() { GuidanceType = (GuidanceType + 1) % GuidanceTypes; }
}

public class RWSP_TargetBunker : MonoBehaviour
{
    public float BunkerHealth = 100f;
    /// <summary>Health one rocket takes off.</summary>
    public float HitDamage = 25f;

    // At 0 the target is destroyed once and counted as down; the player's own base (tagged
    // "Player") is not a target and is not counted.
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag != "Rocket" || BunkerHealth <= 0f) return;
        BunkerHealth = System.Math.Max(BunkerHealth - HitDamage, 0f);
        if (BunkerHealth > 0f) return;
        if (tag != "Player") CountTarget.count++;
        Destroy(gameObject);
    }
}
