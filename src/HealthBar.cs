/*
 * Draws an enemy health bar in screen space above this object's root, with a width that scales
 * with RWSP_TargetBunker.BunkerHealth. The bar is hidden while the action camera runs, when the
 * renderer is not visible, or while the Controller's radar is on.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour {

// Health Bar over Enemy top

	public Vector2 HealthbarPos;  // Position of Health Bar
	float HealthWidth;
	public Texture HealthTex;
    public GameObject ActionCam;
    public Renderer Itself;
    public GameObject Controller;
    bool ControllerState;
	// Update is called once per frame
	void Update () {
		HealthbarPos = Camera.main.WorldToScreenPoint (this.transform.root.position+ new Vector3 (0, 0.1f, 0));
        ControllerState = Controller.GetComponent<Fire>().RadarState;
	}
	
	void OnGUI(){
		// The width is health × screen width × 0.00015, so health 100 on a 1920-pixel-wide screen
		// gives a 28.8-pixel bar.
		HealthWidth = gameObject.GetComponent<RWSP_TargetBunker> ().BunkerHealth * Screen.width * 0.00015f;
        if (!ActionCam.activeInHierarchy&&Itself.isVisible&&!ControllerState)
        {
		    // GUI y counts from the top, so the screen y is flipped, and the bar is lifted 5.5% of
		    // the screen height above the point.
		    GUI.DrawTexture(new Rect(HealthbarPos.x - HealthWidth / 2, Screen.height - HealthbarPos.y - Screen.height * 0.055f, HealthWidth, Screen.height * 0.009f), HealthTex);
        }
	}


}
