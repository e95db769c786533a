/*
 * Shakes the camera transform around the local position captured on enable, counting the shake
 * time down each frame and then holding it at that position.
 */
using UnityEngine;

public class CameraHilly : MonoBehaviour 
{
	public Transform camTransform;
	
	private Vector3 originalPos;
	
	public float shakeDuration = 2.5f;
	public float shakeAmount = 1f;
	public float decreaseFactor = 1f;

	void Awake()
	{
		if (camTransform == null)
		{
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
		
	}

	void OnEnable()
	{
		originalPos = camTransform.localPosition;
	}
	
	void Update()
	{
		if (shakeDuration > 0)
		{
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

			// With the defaults of 2.5 and 1, shaking ends after about 2.5 seconds.
			shakeDuration -= Time.deltaTime * decreaseFactor;
		}
		else 
		{
			shakeDuration =0f;
			camTransform.localPosition = originalPos;
		}
	}
}
