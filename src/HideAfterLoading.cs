using UnityEngine;

public class HideAfterLoading : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Hides the loading camera and shows GameController panel 1.
    /// </summary>
    public void hideAfterLoading()
    {
        PlayerCarNew.instance.afterLoadingCam.SetActive(false);
        GameController.instance.panels[1].SetActive(true); 
    }
}
