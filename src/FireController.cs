/*
 * Fires RWSP rocket turrets using the target and the turret list held by the scene's
 * MouseClickController.
 */
using UnityEngine;

// Listens for player input and fires rockets appropriately

public class FireController : MonoBehaviour
{
    public MouseClickController MouseController;
    public RWSP_RocketTurret SelectedTurret;
    public GameObject actionCamera;

    void Start()
    {
        // This overwrites any Inspector assignment with the first MouseClickController found; if
        // there is none, fire throws.
        MouseController = FindObjectOfType(typeof(MouseClickController)) as MouseClickController;
    }

    void Update()
    {

    }

    public void fire()
    {
        // Firing needs the action camera to be inactive, a target that is not at the world origin
        // and at least one available turret; a target at exactly Vector3.zero counts as having no
        // target.
        if (!actionCamera.activeInHierarchy && MouseController.TargetLocationTransform.position != Vector3.zero && MouseController.AvailableRocketTurrets.Length > 0)
        {

            // With no turret selected, every turret that is reloaded and aiming fires in the same
            // call. Otherwise only the selected turret fires, and only when it is ready.
            if (SelectedTurret == null)
            {
                foreach (RWSP_RocketTurret Turret in MouseController.AvailableRocketTurrets)
                {
                    if (!Turret.NeedsReloading && Turret.AimingAtTarget)
                    {
                        Turret.FireRocketTurret();

                        actionCamera.SetActive(true);
                    }
                }
            }
            else if (!SelectedTurret.NeedsReloading && SelectedTurret.AimingAtTarget)
            {
                
                SelectedTurret.FireRocketTurret();
                actionCamera.SetActive(true);
                print("else");
            }
        }

    }

    public void ChangeGuidanceType()
    {
        // Requires a DemoSceneGUI component on this same GameObject.
        gameObject.GetComponent<DemoSceneGUI>().ChangeGuidanceType();
    }

}
