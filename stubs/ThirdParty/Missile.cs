// Stand-in for the missile asset's scripts, not the asset: the mover flies its object forward,
// gaining SpeedMult a second up to SpeedMax; Damage is only switched on and off.
using UnityEngine;

public class MoverMissile : MonoBehaviour
{
    public float Speed = 80f;
    public float SpeedMax = 80f;
    public float SpeedMult = 1f;

    void Update()
    {
        Speed = System.Math.Min(Speed + SpeedMult * Time.deltaTime, SpeedMax);
        transform.position = transform.position + transform.forward * Speed * Time.deltaTime;
    }
}

public class Damage : MonoBehaviour { }
