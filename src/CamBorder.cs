/*
 * Draws the Cambrdr texture as an overlay sized to this camera's pixel rectangle, but only while
 * the RadarSystem under the same root is disabled.
 */
using UnityEngine;

public class CamBorder : MonoBehaviour {

        public Texture Cambrdr;

		void OnGUI () {



            if (!transform.root.GetComponentInChildren<RadarSystem>().enabled)
             GUI.DrawTexture(new Rect(0, 0, Screen.width *(gameObject.GetComponent<Camera>().pixelRect.width / Screen.width), Screen.height * (gameObject.GetComponent<Camera>().pixelRect.height / Screen.height)), Cambrdr);
			  

		}

        
}
