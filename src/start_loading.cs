/*
 * Fills a loading slider by 0.008 per step, about 127 steps, then loads loading_levelName. When
 * the inspector name is empty, it falls back to the static loading_levelValue.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class start_loading : MonoBehaviour {
		public Slider loading_slider;
		public static string loading_levelValue = string.Empty;
		public bool isShowad;
		bool isAd = true;
		public string loading_levelName = "StoreController";
	
		IEnumerator start_lod() {
				float i = 0f;
				// The bound is above 1, so the slider reaches its maximum before the level loads.
				while (i < 1.01f) {
						i += 0.008f;
						if (isAd) {
								if (i >=0.2f) {
										isAd = false;
								}
						}
					loading_slider.value = i;
					yield return	new WaitForSeconds (0);
				}
				Application.LoadLevel (loading_levelName);
		}

		// Use this for initialization
		void Start () {
				if (loading_levelName == "") {
						loading_levelName = loading_levelValue;
				}
				StartCoroutine ("start_lod");
		
		}
}
