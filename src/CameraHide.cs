using UnityEngine;

public class CameraHide : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
	public void closeCamera()
	{
		GameController.instance.CameraStart.SetActive(false);
		GameController.instance.rccmainCamera.SetActive(true);
		GameController.instance.closeAllPanels();
		// Runs after closeAllPanels so that call cannot hide this panel again.
		GameController.instance.panels[5].SetActive(true);
	}

}
