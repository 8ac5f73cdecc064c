using UnityEngine;

/// <summary>
/// Shakes the camera holder briefly and puts it back where it was.
/// </summary>
public class CameraEffects : MonoBehaviour
{
	public float shakeAmount = 0.1f;
	public float shakeTime = 0.2f;
	float shakeEnd;
	bool shaking;
	Vector3 restPosition;

	public void fireShakeCamera ()
	{
		if (!shaking)
			restPosition = transform.localPosition;
		shaking = true;
		shakeEnd = Time.time + shakeTime;
	}

	void Update ()
	{
		if (!shaking)
			return;
		if (Time.time < shakeEnd) {
			transform.localPosition = restPosition + new Vector3 (Random.Range (-shakeAmount, shakeAmount), Random.Range (-shakeAmount, shakeAmount), 0);
		} else {
			transform.localPosition = restPosition;
			shaking = false;
		}
	}
}
