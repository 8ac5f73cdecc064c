using UnityEngine;

public class ComponentScaleData : MonoBehaviour
{
	public float scaleAddition;
	public float scaleAdditionTime;
}
